namespace BugTracker.WebUX.Admin.Pages.Project
{
    public partial class BuildList
    {
        protected global::BugTracker.WebUX.Admin.Modules.Project.UCBuildList UCBuildList1;
    }
}
