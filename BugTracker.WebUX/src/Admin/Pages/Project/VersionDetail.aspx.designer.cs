namespace BugTracker.WebUX.Admin.Pages.Project
{
    public partial class VersionDetail
    {
        protected global::BugTracker.WebUX.Admin.Modules.Project.UCVersionDetail UCVersionDetail1;
    }
}
