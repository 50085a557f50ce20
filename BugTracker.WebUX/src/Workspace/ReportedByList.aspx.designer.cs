namespace BugTracker.WebUX.Workspace
{
    public partial class ReportedByList
    {
        protected global::BugTracker.WebUX.Workspace.Modules.UCReportedByList UCReportedByList1;
    }
}
