namespace BugTracker.WebUX.Admin.Shared
{
    public partial class UCAdminSideMenu
    {
        protected global::System.Web.UI.WebControls.Menu adminMenu;
    }
}
