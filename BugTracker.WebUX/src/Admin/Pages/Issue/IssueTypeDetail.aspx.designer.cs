namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class IssueTypeDetail
    {
        protected global::BugTracker.WebUX.Admin.Modules.Issue.UCIssueTypeDetail UCIssueTypeDetail1;
    }
}
