namespace BugTracker.WebUX.Admin.Modules.Issue
{
    public partial class UCCategoryDetail
    {
        protected global::BugTracker.InfoBox.InfoBox MessageInfoBox;
        protected global::BugTracker.InfoBox.InfoBox ActionInfoBox;
        protected global::System.Web.UI.WebControls.Label NameLabel;
        protected global::System.Web.UI.WebControls.TextBox NameTextBox;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator NameValidator;
        protected global::System.Web.UI.WebControls.Label ActiveLabel;
        protected global::System.Web.UI.WebControls.CheckBox IsActiveCheckBox;
        protected global::BugTracker.WebUX.Admin.Modules.Shared.UCButtonPanel ButtonPanel;
    }
}
