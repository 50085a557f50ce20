namespace BugTracker.WebUX.Admin.Shared
{
    public partial class UCAdminTopMenu
    {
        protected global::System.Web.UI.WebControls.HyperLink dashboardlink;
        protected global::System.Web.UI.WebControls.HyperLink homelink;
    }
}
