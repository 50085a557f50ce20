namespace BugTracker.WebUX.Styles.Black.MasterPages
{
    public partial class BlackTwoColumn
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder menu;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder column1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder column2;
    }
}
