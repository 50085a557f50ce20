namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class ReproducedList
    {
        protected global::BugTracker.WebUX.Admin.Modules.Issue.UCReproducedList UCReproducedList1;
    }
}
