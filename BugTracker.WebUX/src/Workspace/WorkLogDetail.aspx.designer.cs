namespace BugTracker.WebUX.Workspace
{
    public partial class WorkLogDetail
    {
        protected global::BugTracker.WebUX.Workspace.Modules.UCWorkLogDetail UCWorkLogDetail1;
    }
}
