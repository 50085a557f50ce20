namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class IssueTypeList
    {
        protected global::BugTracker.WebUX.Admin.Modules.Issue.UCIssueTypeList UCIssueTypeList1;
    }
}
