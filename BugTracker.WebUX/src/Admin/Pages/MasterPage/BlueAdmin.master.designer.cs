namespace BugTracker.WebUX.Admin.Pages.MasterPage
{
    public partial class BlueAdmin
    {
        protected global::BugTracker.WebUX.Admin.Shared.UCAdminTopMenu UCAdminTopMenu1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder widget;

        protected global::BugTracker.WebUX.Admin.Shared.UCAdminSideMenu UCAdminSideMenu1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder heading;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder content;
    }
}
