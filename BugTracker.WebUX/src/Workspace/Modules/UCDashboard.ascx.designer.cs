namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCDashboard
    {
        protected global::BugTracker.WebUX.Workspace.Modules.UCIssueActiveList UCIssueActiveList1;

        protected global::BugTracker.WebUX.Workspace.Modules.UCIssueResolved UCIssueResolved1;
    }
}
