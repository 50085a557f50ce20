namespace BugTracker.WebUX.Workspace
{
    public partial class ProjectDetail
    {
        protected global::BugTracker.WebUX.Workspace.Modules.UCProjectDetail UCProjectDetail1;
    }
}
