namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCProjectDetail
    {
        protected global::BugTracker.InfoBox.InfoBox MessageInfoBox;
        protected global::BugTracker.InfoBox.InfoBox ActionInfoBox;
        protected global::System.Web.UI.WebControls.Label NameLabel;
        protected global::System.Web.UI.WebControls.TextBox NameTextBox;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator NameValidator;
        protected global::System.Web.UI.WebControls.Label DescriptionLabel;
        protected global::System.Web.UI.WebControls.TextBox DescriptionTextBox;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator DescriptionValidator;
        protected global::System.Web.UI.WebControls.Label PlatformTypeLabel;
        protected global::System.Web.UI.WebControls.DropDownList PlatformTypeDropDown;
        protected global::System.Web.UI.WebControls.Label ProjectManagerLabel;
        protected global::System.Web.UI.WebControls.DropDownList ProjectManagerDropDown;
        protected global::System.Web.UI.WebControls.Label VersionLabel;
        protected global::System.Web.UI.WebControls.DropDownList VersionDropDown;
        protected global::System.Web.UI.WebControls.Label BuildLabel;
        protected global::System.Web.UI.WebControls.DropDownList BuildDropDown;
        protected global::System.Web.UI.WebControls.Label ActiveLabel;
        protected global::System.Web.UI.WebControls.CheckBox IsActiveCheckBox;
        protected global::BugTracker.WebUX.Admin.Modules.Shared.UCButtonPanel ButtonPanel;
    }
}
