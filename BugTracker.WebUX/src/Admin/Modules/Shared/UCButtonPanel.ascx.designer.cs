namespace BugTracker.WebUX.Admin.Modules.Shared
{
    public partial class UCButtonPanel
    {
        protected global::System.Web.UI.WebControls.Button ReturnButton;
        protected global::System.Web.UI.WebControls.Button PreviewButton;
        protected global::System.Web.UI.WebControls.Button DeleteButton;
        protected global::System.Web.UI.WebControls.Button CancelButton;
        protected global::System.Web.UI.WebControls.Button SubmitButton;
    }
}
