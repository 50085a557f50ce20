namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCReportedByDetail
    {
        protected global::BugTracker.InfoBox.InfoBox MessageInfoBox;
        protected global::BugTracker.InfoBox.InfoBox ActionInfoBox;
        protected global::System.Web.UI.WebControls.TextBox FirstNameTextBox;
        protected global::System.Web.UI.WebControls.TextBox LastNameTextBox;
        protected global::System.Web.UI.WebControls.TextBox WorkPhoneTextBox;
        protected global::System.Web.UI.WebControls.TextBox MobilePhoneTextBox;
        protected global::System.Web.UI.WebControls.TextBox EmailTextBox;
        protected global::System.Web.UI.WebControls.TextBox DetailTextBox;
        protected global::System.Web.UI.WebControls.DropDownList CompanyDropDown;
        protected global::System.Web.UI.WebControls.DropDownList UserTypeDropDown;
        protected global::System.Web.UI.WebControls.CheckBox IsActiveCheckBox;
        protected global::BugTracker.WebUX.Admin.Modules.Shared.UCButtonPanel ButtonPanel;
    }
}
