namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class CategoryDetail
    {
        protected global::BugTracker.WebUX.Admin.Modules.Issue.UCCategoryDetail UCCategoryDetail1;
    }
}
