namespace BugTracker.WebUX
{
    public partial class Default
    {
        protected global::System.Web.UI.WebControls.HyperLink loginLink;

        protected global::BugTracker.WebUX.Modules.Shared.UCGeneralInformation UCGeneralInformation1;

        protected global::BugTracker.WebUX.Modules.Shared.UCDefaultMenu UCDefaultMenu1;
    }
}
