namespace BugTracker.WebUX.Modules.Shared
{
    public partial class UCLogin
    {
        protected global::System.Web.UI.WebControls.Login Login1;
        protected global::BugTracker.WebUX.Modules.Shared.UCPasswordRecovery UCPasswordRecovery1;
    }
}
