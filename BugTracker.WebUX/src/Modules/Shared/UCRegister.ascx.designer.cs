namespace BugTracker.WebUX.Modules.Shared
{
    public partial class UCRegister
    {
        protected global::System.Web.UI.WebControls.CreateUserWizard RegisterUserWizzard;

        protected global::System.Web.UI.WebControls.WizardStep UserInfoWizardStep;

        protected global::System.Web.UI.WebControls.Label FirstNameLabel;

        protected global::System.Web.UI.WebControls.TextBox FirstNameTextBox;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator FirstNameValidator;

        protected global::System.Web.UI.WebControls.Label LastNameLabel;

        protected global::System.Web.UI.WebControls.TextBox LastNameTextBox;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator LastNameValidator;

        protected global::System.Web.UI.WebControls.Label WorkLabel;

        protected global::System.Web.UI.WebControls.TextBox WorkPhoneTextBox;

        protected global::System.Web.UI.WebControls.Label MobileLabel;

        protected global::System.Web.UI.WebControls.TextBox MobilePhoneTextBox;

        protected global::System.Web.UI.WebControls.Label EmailLabel;

        protected global::System.Web.UI.WebControls.TextBox EmailTextBox;

        protected global::System.Web.UI.WebControls.Label DetailLabel;

        protected global::System.Web.UI.WebControls.TextBox DetailTextBox;
    }
}
