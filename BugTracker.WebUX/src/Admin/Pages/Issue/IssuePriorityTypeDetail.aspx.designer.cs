namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class IssuePriorityTypeDetail
    {
        protected global::BugTracker.WebUX.Admin.Modules.Issue.UCIssuePriorityTypeDetail UCIssuePriorityTypeDetail1;
    }
}
