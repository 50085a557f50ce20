/*
 * Finishes self-registration built on a CreateUserWizard. When the new account is created, the
 * wizard's email is copied into the profile step. On Finish, a profile record is built for the
 * signed-in user id from the step's text boxes and inserted. The user is then added to the
 * "workspace" role and redirected to the profile page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.UI.WebControls.WebParts;
using BugTracker.WebUX.WebCode;
using BugTracker.BusinessEntities.Entities.BTUser;
using Unity;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTacker.Common;
using BugTracker.BusinessLogic.BTUser;


namespace BugTracker.WebUX.Modules.Shared
{
    public partial class UCRegister : System.Web.UI.UserControl
    {
        
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        private void SetInfoBoxError(string message)
        {
        }

        protected void RegisterUserWizzard_FinishButtonClick(object sender, WizardNavigationEventArgs e)
        {
            try
            {
                // The profile text boxes sit inside the wizard step, so they are found through the
                // step instead of by the designer fields.
                WizardStep step = RegisterUserWizzard.FindControl("UserInfoWizardStep") as WizardStep;
                if(step != null) 
                {
                    TextBox firstNameTextBox = step.FindControl("FirstNameTextBox") as TextBox;
                    TextBox lastNameTextBox = step.FindControl("LastNameTextBox") as TextBox;
                    
                    TextBox workPhoneTextBox = step.FindControl("WorkPhoneTextBox") as TextBox;
                    TextBox mobilePhoneTextBox = step.FindControl("MobilePhoneTextBox") as TextBox;
                    
                    TextBox emailTextBox = step.FindControl("EmailTextBox") as TextBox;
                    TextBox detailTextBox = step.FindControl("DetailTextBox") as TextBox;

                    string userId = BTSecurity.GetUserId();
                    // Without a current user id, Finish does nothing: no record, no role and no
                    // redirect.
                    if (!string.IsNullOrEmpty(userId))
                    {
                        BTUser entity = new BTUser();
                        // The user id string must be in GUID format; otherwise the constructor
                        // throws FormatException, which the catch below does not handle.
                        Guid userGuid = new Guid(userId);

                        // ID 0 marks a new record for the insert, and the membership user's GUID
                        // links the profile to the account.
                        entity.BTUserID = 0;
                        entity.UserId = userGuid;
                        // Every text field is encoded before storage.
                        entity.FirstName = CommonRoutines.Encode(firstNameTextBox.Text);
                        entity.LastName = CommonRoutines.Encode(lastNameTextBox.Text);
                        entity.WorkPhone = CommonRoutines.Encode(workPhoneTextBox.Text);
                        entity.MobilePhone = CommonRoutines.Encode(mobilePhoneTextBox.Text);
                        entity.Email = CommonRoutines.Encode(emailTextBox.Text);
                        entity.Detail = CommonRoutines.Encode(detailTextBox.Text);

                        entity.IsActive = true;
                        entity.IsDeleted = false;
                        entity.RowGuid = Guid.NewGuid();
                        entity.CreatedOn = System.DateTime.UtcNow;
                        entity.ModifiedOn = System.DateTime.UtcNow;

                        Global.IoC.Container.Resolve<IBTUserService>().InsertObject(entity);

                        // The role is added only after a successful insert. If the insert throws
                        // BugTrackerException, no role is added and no redirect happens.
                        Roles.AddUserToRole(BTSecurity.GetUserName(), "workspace");

                        // Response.Redirect ends the request by throwing ThreadAbortException,
                        // which the catch below, being for BugTrackerException only, does not
                        // intercept.
                        Response.Redirect(BTHttpApplication.AppPaths.UserProfile);
                    }
                }
            }
            catch (BugTrackerException x)
            {
                SetInfoBoxError(x.Message);
            }
        }

        protected void RegisterUserWizzard_CreatedUser(object sender, EventArgs e)
        {
            WizardStep step = RegisterUserWizzard.FindControl("UserInfoWizardStep") as WizardStep;
            if (step != null)
            {
                TextBox emailTextBox = step.FindControl("EmailTextBox") as TextBox;
                if (emailTextBox != null)
                {
                    // Fills the profile step's email box with the address entered in the account
                    // step.
                    emailTextBox.Text = RegisterUserWizzard.Email;
                }
            }
        }
    }
}
