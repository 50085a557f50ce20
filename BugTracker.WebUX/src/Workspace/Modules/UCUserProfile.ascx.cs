/*
 * Lets the signed-in user view and save their own profile record: names, phones, email, detail
 * text and an active flag. On first load GetUserId maps the current membership ID to a BTUser ID.
 * A match is stored in Key and bound through BindData into the controls and Entity; otherwise the
 * form starts in adding mode. On submit, Save checks Entity to choose SaveAdding or SaveEditing.
 * Both write through IBTUserService and reload the row by RowGuid into Entity. MessageInfoBox
 * shows the mode and ActionInfoBox reports the last action's result or error.
 */
using System;
using System.Web.UI;
using System.Web.Security;
using Unity;
using BugTracker.WebUX.WebCode;
using BugTracker.InfoBox;
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.BusinessLogic.BTUser;
using BugTacker.Common;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCUserProfile : Admin.Modules.AppCode.BTUserControlBase
    {
        #region Event Methods

        /// <summary>
        /// Runs on every request: the status box resets to Ready and the Submit handler is attached
        /// again, which the postback needs for SubmitButton_Click to run.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ActionInfoBox.Text = "Ready";
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Info;
            InitButtonPanel();
            if (!Page.IsPostBack)
            {
                GetUserId();
            }
        }

        protected void SubmitButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// If the security helper's value is not a GUID, TryParse leaves userId as Guid.Empty, and
        /// that is what gets looked up. A returned ID of 0 is read as the user having no profile
        /// yet.
        /// </summary>
        private void GetUserId()
        {
            // Hack to only allow the user to change their own profile
            Guid userId = Guid.Empty;
            Guid.TryParse(BTSecurity.GetUserId(), out userId);

            IBTUserService service = Global.IoC.Container.Resolve<IBTUserService>();
            int id = service.GetBTUserIDByMembershipId(userId);
            if (id != 0)
            {
                Key = id;
                BindData(id);
            }
            else
            {
                // If we don't have an ID we are adding
                SetInfoBoxAdding();
            }
        }

        /// <summary>
        /// Each text field is decoded because the save methods store values encoded. A null
        /// LoadById result leaves the form unbound and without a mode message.
        /// </summary>
        private void BindData(int id)
        {
            try
            {
                IBTUserService service = Global.IoC.Container.Resolve<IBTUserService>();
                BTUser entity = service.LoadById(id);
                if (entity != null)
                {
                    Entity = entity;
                    // Bind the data to the controls
                    FirstNameTextBox.Text = CommonRoutines.Decode(entity.FirstName);
                    LastNameTextBox.Text = CommonRoutines.Decode(entity.LastName);
                    WorkTextBox.Text = CommonRoutines.Decode(entity.WorkPhone);
                    MobileTextBox.Text = CommonRoutines.Decode(entity.MobilePhone);
                    EmailTextBox.Text = CommonRoutines.Decode(entity.Email);
                    DetailTextBox.Text = CommonRoutines.Decode(entity.Detail);
                    IsActiveCheckBox.Checked = entity.IsActive;
                    SetInfoBoxUpdating();
                }
            }
            catch (BugTrackerException ex)
            {
                SetInfoBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Only Submit is shown and wired; this control attaches no Return handler.
        /// </summary>
        private void InitButtonPanel()
        {
            ButtonPanel.PrepareResources();
            ButtonPanel.Submit.Visible = true;
            ButtonPanel.Submit.Click += SubmitButton_Click;
        }

        private void SetInfoBoxAdding()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Resources.Phrases.AddingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
            ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
        }

        private void SetInfoBoxUpdating()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Resources.Phrases.EditingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
            ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
        }

        private void SetInfoBoxError(string message)
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }

        /// <summary>
        /// Links the new profile to the current login through UserId. The Guid constructor here
        /// throws FormatException for a non-GUID value. It runs before the try block, which turns
        /// only BugTrackerException into an error message. The caps are 50 for names, phones and
        /// email and 255 for Detail, applied before Encode.
        /// </summary>
        private void SaveAdding()
        {
            BTUser entity = new BTUser();
            Guid rowGuid = Guid.NewGuid();

            entity.BTUserID = 0;
            entity.UserId = new Guid(BTSecurity.GetUserId());
            entity.FirstName = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(FirstNameTextBox.Text, 50));
            entity.LastName = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(LastNameTextBox.Text, 50));           
            entity.WorkPhone = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(WorkTextBox.Text, 50));
            entity.MobilePhone = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(MobileTextBox.Text, 50));            
            entity.Email = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(EmailTextBox.Text, 50));
            entity.Detail = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(DetailTextBox.Text, 255));
            entity.IsActive = IsActiveCheckBox.Checked;
            entity.IsDeleted = false;
            entity.RowGuid = rowGuid;
            entity.CreatedOn = DateTime.UtcNow;
            entity.ModifiedOn = DateTime.UtcNow;
            try
            {
                IBTUserService dataService = Global.IoC.Container.Resolve<IBTUserService>();
                // BTUserID stays 0 on insert. Reloading by the GUID generated above gives Entity
                // the stored row, so the next submit updates it rather than inserting a second
                // profile.
                dataService.InsertObject(entity);
                Entity = dataService.LoadByGuid(rowGuid);
                ActionInfoBox.Text = Resources.Phrases.InsertSuccessful;
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException ex)
            {
                SetInfoBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Updates the loaded record in place, so UserId, RowGuid and CreatedOn keep their stored
        /// values. Only the form fields, IsDeleted (forced to false) and ModifiedOn change.
        /// </summary>
        private void SaveEditing()
        {
            BTUser entity = (BTUser)Entity;
            entity.FirstName = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(FirstNameTextBox.Text, 50));
            entity.LastName = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(LastNameTextBox.Text, 50));
            entity.WorkPhone = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(WorkTextBox.Text, 50));
            entity.MobilePhone = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(MobileTextBox.Text, 50));
            entity.Email = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(EmailTextBox.Text, 50));
            entity.Detail = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(DetailTextBox.Text, 255));
            entity.IsActive = IsActiveCheckBox.Checked;
            entity.IsDeleted = false;
            // Audit only
            entity.ModifiedOn = DateTime.UtcNow;
            try
            {
                IBTUserService dataService = Global.IoC.Container.Resolve<IBTUserService>();
                dataService.UpdateObject(entity);
                Entity = dataService.LoadByGuid(entity.RowGuid);
                ActionInfoBox.Text = Resources.Phrases.UpdateSuccessful;
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException ex)
            {
                SetInfoBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Validators such as the required first and last name checks must pass first. A null
        /// Entity means no profile was found or inserted yet, so the insert path runs.
        /// </summary>
        private void Save()
        {
            if (Page.IsValid)
            {
                if (Entity == null)
                {
                    SaveAdding();
                }
                else
                {
                    SaveEditing();
                }
            }
        }

        #endregion
    }
}
