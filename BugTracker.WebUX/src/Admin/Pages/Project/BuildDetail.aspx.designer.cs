namespace BugTracker.WebUX.Admin.Pages.Project
{
    public partial class BuildDetail
    {
        protected global::BugTracker.WebUX.Admin.Modules.Project.UCBuildDetail UCBuildDetail1;
    }
}
