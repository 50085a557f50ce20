namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class IssuePriorityTypeList
    {
        protected global::BugTracker.WebUX.Admin.Modules.Issue.UCIssuePriorityTypeList UCIssuePriorityTypeList1;
    }
}
