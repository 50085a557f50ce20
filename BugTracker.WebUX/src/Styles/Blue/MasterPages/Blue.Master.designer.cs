namespace BugTracker.WebUX.Styles.Blue.MasterPages
{
    public partial class Blue
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager mainToolkitScriptManager;
        protected global::BugTracker.WebUX.Modules.Shared.UCLoginView mainLoginView;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder menu;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder main;
    }
}
