namespace BugTracker.WebUX.Admin.Modules.Company
{
    public partial class UCCompanyDetail
    {
        protected global::BugTracker.InfoBox.InfoBox MessageInfoBox;
        protected global::BugTracker.InfoBox.InfoBox ActionInfoBox;
        protected global::System.Web.UI.WebControls.Label NameLabel;
        protected global::System.Web.UI.WebControls.TextBox NameTextBox;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator NameValidator;
        protected global::System.Web.UI.WebControls.Label DescriptionLabel;
        protected global::System.Web.UI.WebControls.TextBox DescriptionTextBox;
        protected global::System.Web.UI.WebControls.Label CompanyTypeLabel;
        protected global::System.Web.UI.WebControls.DropDownList CompanyTypeDropDown;
        protected global::System.Web.UI.WebControls.Label AddressLabel;
        protected global::System.Web.UI.WebControls.TextBox AddressTextBox;
        protected global::System.Web.UI.WebControls.Label PhoneLabel;
        protected global::System.Web.UI.WebControls.TextBox PhoneTextBox;
        protected global::System.Web.UI.WebControls.Label ActiveLabel;
        protected global::System.Web.UI.WebControls.CheckBox IsActiveCheckBox;
        protected global::BugTracker.WebUX.Admin.Modules.Shared.UCButtonPanel ButtonPanel;
    }
}
