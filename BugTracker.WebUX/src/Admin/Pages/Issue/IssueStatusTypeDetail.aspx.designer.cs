namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class IssueStatusTypeDetail
    {
        protected global::BugTracker.WebUX.Admin.Modules.Issue.UCIssueStatusTypeDetail UCIssueStatusTypeDetail1;
    }
}
