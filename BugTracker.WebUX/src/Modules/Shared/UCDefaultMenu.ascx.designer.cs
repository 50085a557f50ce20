namespace BugTracker.WebUX.Modules.Shared
{
    public partial class UCDefaultMenu
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl homeli;
        protected global::System.Web.UI.WebControls.HyperLink homelink;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl loginli;
        protected global::System.Web.UI.WebControls.HyperLink loginlink;
    }
}
