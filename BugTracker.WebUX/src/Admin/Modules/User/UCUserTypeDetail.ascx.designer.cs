namespace BugTracker.WebUX.Admin.Modules.User
{
	public partial class UCUserTypeDetail
	{
		protected global::BugTracker.InfoBox.InfoBox MessageInfoBox;

		protected global::BugTracker.InfoBox.InfoBox ActionInfoBox;

		protected global::System.Web.UI.WebControls.Label NameLabel;

		protected global::System.Web.UI.WebControls.TextBox NameTextBox;

		protected global::System.Web.UI.WebControls.RequiredFieldValidator NameValidator;

		protected global::System.Web.UI.WebControls.Label ActiveLabel;

		protected global::System.Web.UI.WebControls.CheckBox IsActiveCheckBox;

		protected global::System.Web.UI.WebControls.Label SelectLabel;

		protected global::System.Web.UI.WebControls.FileUpload ImageFileUpload;

		protected global::System.Web.UI.WebControls.RequiredFieldValidator ImageFileUploadValidator;

		protected global::BugTracker.WebUX.Admin.Modules.Shared.UCButtonPanel ButtonPanel;

		protected global::System.Web.UI.WebControls.Image PreviewImage;
	}
}
