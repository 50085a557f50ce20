namespace BugTracker.WebUX.Admin.Pages.Project
{
    public partial class PlatformTypeDetail
    {
        protected global::BugTracker.WebUX.Admin.Modules.Project.UCPlatformTypeDetail UCPlatformTypeDetail1;
    }
}
