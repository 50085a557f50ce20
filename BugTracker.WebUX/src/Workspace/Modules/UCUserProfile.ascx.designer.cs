namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCUserProfile
    {
        protected global::BugTracker.InfoBox.InfoBox MessageInfoBox;
        protected global::BugTracker.InfoBox.InfoBox ActionInfoBox;
        protected global::System.Web.UI.WebControls.Label FirstNameLabel;
        protected global::System.Web.UI.WebControls.TextBox FirstNameTextBox;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator FirstNameValidator;
        protected global::System.Web.UI.WebControls.Label LastNameLabel;
        protected global::System.Web.UI.WebControls.TextBox LastNameTextBox;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator LastNameValidator;
        protected global::System.Web.UI.WebControls.Label WorkLabel;
        protected global::System.Web.UI.WebControls.TextBox WorkTextBox;
        protected global::System.Web.UI.WebControls.Label MobileLabel;
        protected global::System.Web.UI.WebControls.TextBox MobileTextBox;
        protected global::System.Web.UI.WebControls.Label EmailLabel;
        protected global::System.Web.UI.WebControls.TextBox EmailTextBox;
        protected global::System.Web.UI.WebControls.Label DetailLabel;
        protected global::System.Web.UI.WebControls.TextBox DetailTextBox;
        protected global::System.Web.UI.WebControls.Label ActiveLabel;
        protected global::System.Web.UI.WebControls.CheckBox IsActiveCheckBox;
        protected global::BugTracker.WebUX.Admin.Modules.Shared.UCButtonPanel ButtonPanel;
    }
}
