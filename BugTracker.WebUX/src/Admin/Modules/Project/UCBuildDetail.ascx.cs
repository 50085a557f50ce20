/*
 * Edits one Build: on first load it reads the id query parameter and either loads that build into
 * the form or shows adding mode. The loaded or newly saved Build is kept in Entity in view state,
 * and Save chooses insert or update solely by whether Entity is null, so after a first insert the
 * next submit updates that same record. ButtonPanel's Submit and Return buttons are rewired on
 * every load, and build service errors show in ActionInfoBox.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BugTracker.WebUX.WebCode;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.BusinessEntities.Entities.Project;
using BugTracker.BusinessLogic.Project;
using BugTacker.Common;
using BugTracker.WebUX.Admin.Modules.AppCode;
using Unity;


namespace BugTracker.WebUX.Admin.Modules.Project
{
    public partial class UCBuildDetail : BTUserControlBase
    {
        #region Method

        protected void Page_Load(object sender, EventArgs e)
        {
            // Reset to Ready on every request; click handlers run after Load and overwrite it with
            // a success or error message.
            ActionInfoBox.Text = "Ready";
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;

            // Runs before the IsPostBack check because subscriptions must be rebuilt on postbacks
            // for Submit and Return clicks to reach their handlers.
            InitButtonPanel();

            if (!this.Page.IsPostBack)
            {
                ValidateUrlParam();
            }
        }

        private void ValidateUrlParam()
        {
            string id = Request.QueryString["id"];

            if (!string.IsNullOrEmpty(id))
            {
                int idNumber = 0;

                // A non-numeric value leaves idNumber at 0, so ?id=abc neither loads a record nor
                // shows adding mode, while ?id=7 sets Key to 7 and loads build 7.
                Int32.TryParse(id, out idNumber);

                if (idNumber != 0)
                {
                    Key = idNumber;
                    BindData(idNumber);
                }
            }
            else
            {
                SetInfoBoxAdding();
            }
        }

        private void BindData(int id)
        {
            try
            {

                IBuildService svcBuild = Global.IoC.Container.Resolve<IBuildService>();
                Build build = svcBuild.LoadById(id);

                // If no build has that id, Entity stays null and the form stays empty, so a later
                // submit inserts instead of updating.
                if (build != null)
                {
                    Entity = build;
                    // Stored names are encoded, so they are decoded for display; SaveAdding and
                    // SaveEditing encode them again.
                    NameTextBox.Text = CommonRoutines.Decode(build.Name);
                    IsActiveCheckBox.Checked = build.IsActive;
                    SetInfoBoxUpdating();

                }
            }
            catch (BugTrackerException ex)
            {
                SetInfoBoxError(ex.Message);
            }
        }

        private void InitButtonPanel()
        {
            ButtonPanel.PrepareResources();

            ButtonPanel.Submit.Visible = true;
            ButtonPanel.Return.Visible = true;

            ButtonPanel.Submit.Click += new EventHandler(SubmitButton_Click);
            ButtonPanel.Return.Click += new EventHandler(ReturnButton_Click);
        }

        private void SetInfoBoxAdding()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Resources.Phrases.AddingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;

            ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
        }

        private void SetInfoBoxUpdating()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Resources.Phrases.EditingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;

            ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
        }

        private void SetInfoBoxError(string message)
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;

        }

        private void SaveAdding()
        {
            // RowGuid is generated here and used after the insert to reload the new row, since
            // BuildID is sent as 0 and nothing is read back from InsertObject.
            Build build = new Build();
            Guid rowGuid = Guid.NewGuid();

            build.BuildID = 0;
            build.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            build.IsActive = IsActiveCheckBox.Checked;
            build.IsDeleted = false;
            build.RowGuid = rowGuid;
            // Both timestamps are taken in UTC.
            build.CreatedOn = DateTime.UtcNow;
            build.ModifiedOn = DateTime.UtcNow;

            try
            {
                IBuildService svcBuild = Global.IoC.Container.Resolve<IBuildService>();
                svcBuild.InsertObject(build);

                // Setting Entity switches later submits to SaveEditing; SetInfoBoxUpdating then
                // relabels Submit as Update.
                Entity = svcBuild.LoadByGuid(rowGuid);

                ActionInfoBox.Text = Resources.Phrases.InsertSuccessful;
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException ex)
            {
                SetInfoBoxError(ex.Message);
            }

        }

        private void SaveEditing()
        {

            // Works on the Build kept in view state from the last load or save, so fields not on
            // the form, such as RowGuid and CreatedOn, keep their stored values.
            Build build = (Build)Entity;

            build.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            build.IsActive = IsActiveCheckBox.Checked;
            build.IsDeleted = false;
            build.ModifiedOn = DateTime.UtcNow;

            try
            {
                IBuildService svcBuild = Global.IoC.Container.Resolve<IBuildService>();
                svcBuild.UpdateObject(build);

                // Reloads by RowGuid so Entity holds what the service stored after the update.
                Entity = svcBuild.LoadByGuid(build.RowGuid);

                ActionInfoBox.Text = Resources.Phrases.UpdateSuccessful;
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException ex)
            {
                SetInfoBoxError(ex.Message);
            }
        }

        private void Save()
        {
            // Page.IsValid reflects the page's validators, including NameValidator; when false,
            // nothing is saved and the messages stay as they are.
            if (Page.IsValid)
            {
                // Entity, not Key or IsEdit, decides between insert and update.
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

        #region Events

        protected void SubmitButton_Click(object sender, EventArgs e)
        {

            Save();
        }

        protected void ReturnButton_Click(object sender, EventArgs e)
        {
            // Leaves without saving, so unsubmitted form changes are dropped.
            string url = BTHttpApplication.AppPaths.BuildList;

            Response.Redirect(url);

        }

        #endregion
    }
}
