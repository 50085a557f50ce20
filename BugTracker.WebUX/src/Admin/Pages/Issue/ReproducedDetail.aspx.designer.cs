namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class ReproducedDetail
    {
        protected global::BugTracker.WebUX.Admin.Modules.Issue.UCReproducedDetail UCReproducedDetail1;
    }
}
