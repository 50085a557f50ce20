namespace BugTracker.WebUX.Modules.Shared
{
    public partial class UCLoginView
    {
        protected global::System.Web.UI.WebControls.LoginStatus LoginStatus1;
        protected global::System.Web.UI.WebControls.LoginView LoginView1;
    }
}
