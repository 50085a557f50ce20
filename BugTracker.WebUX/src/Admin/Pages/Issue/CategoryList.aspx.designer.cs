namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class CategoryList
    {
        protected global::BugTracker.WebUX.Admin.Modules.Issue.UCCategoryList UCCategoryList1;
    }
}
