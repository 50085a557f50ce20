/*
 * Edits one "reproduced" record through the resolved IReproducedService: either a new one, or the
 * one named by the id query parameter. The first request picks the mode; a nonzero id loads the
 * record into the name box and the active check box and sets Key, IsEdit and Entity. Submit calls
 * Save, which inserts when Entity is null and updates otherwise. After an insert the row is
 * reloaded by its guid and the control switches to update mode, so a second Submit updates the row
 * instead of adding it again. Names are decoded on load and capped at 50 characters and encoded on
 * save.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.WebUX.WebCode;

using Unity;
using BugTracker.BusinessLogic.Issue;
using BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.WebUX.Admin.Modules.Issue
{
    public partial class UCReproducedDetail : BugTracker.WebUX.Admin.Modules.AppCode.BTUserControlBase
    {

        #region Life Cycle

        /// <summary>
        /// Runs on every request: the action box is reset and the button handlers re-attached; the
        /// adding message and the query string are only handled on the first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The action text is reset on every request, so a message left over from an earlier
            // postback is replaced.
            ActionInfoBox.Text = "Ready";
            if (!this.Page.IsPostBack)
            {
                // The adding message is set first so that ValidateUrlParam can overwrite it with
                // the editing message when a valid id is found.
                SetInfoBoxAdding();
                ValidateUrlParam();
            }
            // This runs after ValidateUrlParam so IsEdit is already set when the submit text is
            // chosen. The click handlers are attached again on each request because subscriptions
            // are not kept between requests.
            InitButtonPanel();
        }

        #endregion Life Cycle

        #region Local Methods
        
        private void ValidateUrlParam()
        {
            string param_id = Request.QueryString["id"];
            if (!String.IsNullOrEmpty(param_id))
            {
                int reproduced_id = 0;
                // A value that does not parse leaves 0, so "abc", "0" and a missing id all mean
                // adding; only a nonzero id loads a record.
                int.TryParse(param_id, out reproduced_id);
                if (reproduced_id != 0)
                {
                    this.Key = reproduced_id;
                    this.IsEdit = true;
                    SetInfoBoxUpdating();
                    BindData(reproduced_id);
                }
            }
        }

        private void BindData(int id)
        {
            try
            {
                var service = Global.IoC.Container.Resolve<IReproducedService>();
                Reproduced reproduced = service.LoadById(id);
                // If no record comes back, the fields stay empty and Entity stays unset, so a
                // later Submit adds a new record.
                if (reproduced != null)
                {
                    this.Entity = reproduced;
                    // The stored name is encoded, so it is decoded for editing; both save paths
                    // encode it again.
                    NameTextBox.Text = BugTacker.Common.CommonRoutines.Decode(reproduced.Name);
                    IsActiveCheckBox.Checked = reproduced.IsActive;
                }
            }
            catch (BugTrackerException btex)
            {
                SetInfoBoxError(btex.Message);
            }
        }

        private void InitButtonPanel()
        {
            ButtonPanel.PrepareResources();
            ButtonPanel.Submit.Visible = true;
            ButtonPanel.Return.Visible = true;
            ButtonPanel.Submit.Click += new EventHandler(this.SubmitButton_Click);
            ButtonPanel.Return.Click += new EventHandler(this.ReturnButton_Click);
            if (this.IsEdit)
                ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
            else
                ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
        }

        private void SetInfoBoxAdding()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Resources.Phrases.AddingRecord;
            MessageInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
        }

        private void SetInfoBoxUpdating()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Resources.Phrases.EditingRecord;
            MessageInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
        }

        private void SetInfoBoxError(string message)
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Error;
        }
        
        private void SaveAdding()
        {
            Reproduced reproduced = new Reproduced();
            Guid row_guid = Guid.NewGuid();
            // ID 0 marks a new row. The row is found again afterwards by row_guid, which is known
            // before the insert.
            reproduced.ReproducedID = 0;
            // The 50-character limit is applied to the typed text before it is encoded.
            reproduced.Name = BugTacker.Common.CommonRoutines.Encode(BugTacker.Common.CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            reproduced.IsActive = IsActiveCheckBox.Checked;
            reproduced.IsDeleted = false;
            reproduced.RowGuid = row_guid;
            reproduced.CreatedOn = DateTime.UtcNow;
            reproduced.ModifiedOn = DateTime.UtcNow;

            try
            {
                var service = Global.IoC.Container.Resolve<IReproducedService>();
                service.InsertObject(reproduced);
                // Reloading by the guid puts the stored row into Entity, so from now on Save takes
                // the update path.
                Entity = service.LoadByGuid(row_guid);

                ActionInfoBox.Text = Resources.Phrases.InsertSuccessful;
                ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
                MessageInfoBox.Text = Resources.Phrases.EditingRecord;
                // The form now shows the editing message and the Update button text, matching the
                // update mode it has just entered.
                MessageInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success2;
                ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;

                this.IsEdit = true;
            }
            catch (BugTrackerException btex)
            {
                SetInfoBoxError(btex.Message);
            }
        }
        
        private void SaveEditing()
        {
            // The held entity is changed in place and keeps its RowGuid, which is then used to
            // reload it after the update.
            Reproduced reproduced = (Reproduced)Entity;
            reproduced.Name = BugTacker.Common.CommonRoutines.Encode(BugTacker.Common.CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            reproduced.IsActive = IsActiveCheckBox.Checked;
            // Every update writes IsDeleted as false.
            reproduced.IsDeleted = false;
            reproduced.ModifiedOn = DateTime.UtcNow;
            try
            {
                var service = Global.IoC.Container.Resolve<IReproducedService>();
                service.UpdateObject(reproduced);
                Entity = service.LoadByGuid(reproduced.RowGuid);

                ActionInfoBox.Text = Resources.Phrases.UpdateSuccessful;
                ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
            }
            catch (BugTrackerException btex)
            {
                SetInfoBoxError(btex.Message);
            }
        }


        private void Save()
        {
            // Nothing is saved when any validator on the page fails, NameValidator included.
            if (this.Page.IsValid)
            {
                // The mode is chosen by whether an entity is held, not by IsEdit.
                if (this.Entity == null)
                {
                    SaveAdding();
                }
                else
                {
                    SaveEditing();
                }
            }
        }

        #endregion Local Methods
        
        #region EventHandlers

        protected void SubmitButton_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        protected void ReturnButton_Click(object sender, EventArgs e)
        {
            // Leaves without saving; any unsaved edits are dropped by the redirect.
            Response.Redirect(BTHttpApplication.AppPaths.ReproducedList);
        }

        #endregion EventHandlers
    
    }
}
