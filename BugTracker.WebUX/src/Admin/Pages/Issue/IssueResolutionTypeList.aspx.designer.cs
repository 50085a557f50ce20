namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class IssueResolutionTypeList
    {
        protected global::BugTracker.WebUX.Admin.Modules.Issue.UCIssueResolutionTypeList UCIssueResolutionTypeList1;
    }
}
