namespace BugTracker.WebUX.Workspace
{
    public partial class ReportedByDetail
    {
        protected global::BugTracker.WebUX.Workspace.Modules.UCReportedByDetail UCReportedByDetail1;
    }
}
