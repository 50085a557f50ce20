namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class IssueResolutionTypeDetail
    {
        protected global::BugTracker.WebUX.Admin.Modules.Issue.UCIssueResolutionTypeDetail UCIssueResolutionTypeDetail1;
    }
}
