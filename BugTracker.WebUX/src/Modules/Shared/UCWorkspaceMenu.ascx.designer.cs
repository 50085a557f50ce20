namespace BugTracker.WebUX.Modules.Shared
{
    public partial class UCWorkspaceMenu
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dashboardli;
        protected global::System.Web.UI.WebControls.HyperLink dashboardlink;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl profileli;
        protected global::System.Web.UI.WebControls.HyperLink profilelink;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl projectli;
        protected global::System.Web.UI.WebControls.HyperLink projectlink;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl issueli;
        protected global::System.Web.UI.WebControls.HyperLink issuelink;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl worklogli;
        protected global::System.Web.UI.WebControls.HyperLink workloglink;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl reportedbyli;
        protected global::System.Web.UI.WebControls.HyperLink reportedbylink;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl changepwdli;
        protected global::System.Web.UI.WebControls.HyperLink changepwdlink;
        protected global::System.Web.UI.WebControls.HyperLink adminlink;
    }
}
