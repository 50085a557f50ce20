namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class IssueStatusTypeList
    {
        protected global::BugTracker.WebUX.Admin.Modules.Issue.UCIssueStatusTypeList UCIssueStatusTypeList1;
    }
}
