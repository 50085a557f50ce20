namespace BugTracker.WebUX.Admin.Pages.Project
{
    public partial class VersionList
    {
        protected global::BugTracker.WebUX.Admin.Modules.Project.UCVersionList UCVersionList1;
    }
}
