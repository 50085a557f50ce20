namespace BugTracker.WebUX.Workspace
{
    public partial class WorkLogList
    {
        protected global::BugTracker.WebUX.Workspace.Modules.UCWorkLogList UCWorkLogList1;
    }
}
