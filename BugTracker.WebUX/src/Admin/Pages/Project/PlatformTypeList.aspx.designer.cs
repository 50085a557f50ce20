namespace BugTracker.WebUX.Admin.Pages.Project
{
    public partial class PlatformTypeList
    {
        protected global::BugTracker.WebUX.Admin.Modules.Project.UCPlatformTypeList UCPlatformTypeList1;
    }
}
