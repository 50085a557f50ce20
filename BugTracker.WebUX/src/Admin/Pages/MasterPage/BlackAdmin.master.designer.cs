namespace BugTracker.WebUX.Admin.Pages.MasterPage
{
    public partial class BlackAdmin
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder menu;

        protected global::BugTracker.WebUX.Admin.Shared.UCAdminTopMenu UCAdminTopMenu1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder column1;

        protected global::BugTracker.WebUX.Admin.Shared.UCAdminSideMenu UCAdminSideMenu1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder column2;
    }
}
