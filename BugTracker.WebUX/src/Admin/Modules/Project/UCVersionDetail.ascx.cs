#region USING DIRECTIVES

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Unity;

using BugTracker.InfoBox;
using BugTracker.WebUX.WebCode;
using Resources;
using BugTracker.WebUX.Admin.Modules.AppCode;
using BugTracker.Core.Infrastructure;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.BusinessEntities;
using BugTracker.BusinessLogic;
using BugTacker.Common;
using BugTracker.BusinessLogic.Project;
using BugTracker.BusinessEntities.Entities.Project;

#endregion // USING DIRECTIVES

namespace BugTracker.WebUX.Admin.Modules.Project
{
    using Version = BugTracker.BusinessEntities.Entities.Project.Version;

    /// <summary>
    /// Code behind class for UCVersionDetail
    /// </summary>
    public partial class UCVersionDetail : BTUserControlBase
    {
        #region Page Load
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //-initialize the default administration info box
            ActionInfoBox.Text = "Ready";
            // The action box is reset on every request so an earlier message does not persist;
            // save and error handlers later in the same request overwrite it.
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.None;

            // Runs on postbacks as well, because the Submit and Return click handlers must be
            // attached again before postback events are raised.
            InitButtonPanel();

            // The record is loaded only on the first request; view state keeps the fields
            // afterwards.
            if (!Page.IsPostBack)
            {
                //-determine state (Adding or Modifying)
                ValidateUrlParam();
            }
        }

        #endregion Page Load

        #region DETERMINE PAGE REQUEST

        /// <summary>
        /// Validates the url param to determine state (Adding or Modifying).
        /// </summary>
        private void ValidateUrlParam()
        {
            // This page reads its id from the "id" query key.
            string theId = Request.QueryString["id"];
            if (!string.IsNullOrEmpty(theId))
            {
                int theVersionId = 0;
                // A value that is not a number gives 0, so nothing is bound and the adding message
                // is not shown either.
                int.TryParse(theId, out theVersionId);
                if (theVersionId != 0)
                {
                    // Key keeps the requested id even when no version is found.
                    Key = theVersionId;
                    BindData(theVersionId);
                }
            }
            else
            {
                SetInfoBoxAdding();
            }
        }

        #endregion DETERMINE PAGE REQUEST

        #region BIND DATA

        /// <summary>
        /// Binds the data.
        /// </summary>
        /// <param name="id">The id.</param>
        private void BindData(int id)
        {
            try
            {
                IVersionService theVersionService = Global.IoC.Container.Resolve<IVersionService>();
                Version theVersion = theVersionService.LoadById(id);
                // When no version has this id Entity stays null, so the next submit inserts a new
                // version instead of updating.
                if (theVersion != null)
                {
                    // Storing the entity makes Save pick the editing path on later postbacks.
                    Entity = theVersion;
                    NameTextBox.Text = CommonRoutines.Decode(theVersion.Name);
                    IsActiveCheckBox.Checked = theVersion.IsActive;
                    SetInfoBoxUpdating();
                }
            }
            catch (BugTrackerException bt)
            {
                SetInfoBoxError(bt.Message);
            }
        }

        #endregion BIND DATA

        #region INIT BUTTON PANEL

        /// <summary>
        /// Initializes the button panel.
        /// </summary>
        private void InitButtonPanel()
        {
            ButtonPanel.PrepareResources();
            ButtonPanel.Submit.Visible = true;
            ButtonPanel.Return.Visible = true;
            // Attached per request; the panel's event wiring does not survive between requests.
            ButtonPanel.Submit.Click += new EventHandler(this.SubmitButton_Click);
            ButtonPanel.Return.Click += new EventHandler(this.ReturnButton_Click);
        }

        #endregion INIT BUTTON PANEL

        #region SET INFO BOX

        /// <summary>
        /// Sets the information box adding.
        /// </summary>
        private void SetInfoBoxAdding()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Phrases.AddingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
            ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
        }

        /// <summary>
        /// Sets the information box updating.
        /// </summary>
        private void SetInfoBoxUpdating()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Phrases.EditingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
            ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
        }

        /// <summary>
        /// Sets the information box error.
        /// </summary>
        /// <param name="message">The message.</param>
        private void SetInfoBoxError(string message)
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }

        #endregion SET INFO BOX

        #region ADDING / UPDATING HELPERS

        /// <summary>
        /// Saves the adding.
        /// </summary>
        private void SaveAdding()
        {
            Version item = new Version();
            Guid guid = Guid.NewGuid();

            // An id of 0 is set on the new object; the id stored by the database is read back by
            // the reload by guid.
            item.VersionID = 0;
            // Trimming to 50 comes before encoding, so the stored value can be longer than 50 if
            // encoding expands characters.
            item.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            item.IsActive = IsActiveCheckBox.Checked;
            item.IsDeleted = false;
            // The guid is the key used to reload the inserted row afterwards.
            item.RowGuid = guid;
            item.CreatedOn = DateTime.UtcNow;
            item.ModifiedOn = DateTime.UtcNow;

            try
            {
                IVersionService theVersionService = Global.IoC.Container.Resolve<IVersionService>();
                theVersionService.InsertObject(item);
                // Reloading by guid gives Entity the stored id, so the next submit updates this
                // version instead of inserting a duplicate.
                Entity = theVersionService.LoadByGuid(guid);
                ActionInfoBox.Text = Phrases.InsertSuccessful;
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException bt)
            {
                SetInfoBoxError(bt.Message);
            }
        }

        /// <summary>
        /// Saves the editing.
        /// </summary>
        private void SaveEditing()
        {
            // The loaded version object is changed in place; its RowGuid and CreatedOn are kept.
            Version item = (Version)Entity; 

            item.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            item.IsActive = IsActiveCheckBox.Checked;
            item.IsDeleted = false;
            item.ModifiedOn = DateTime.UtcNow;

            try
            {
                IVersionService theVersionService = Global.IoC.Container.Resolve<IVersionService>();
                theVersionService.UpdateObject(item);
                // The same RowGuid is used to reload the stored state after the update.
                Entity = theVersionService.LoadByGuid(item.RowGuid);
                ActionInfoBox.Text = Phrases.UpdateSuccessful;
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException bt)
            {
                SetInfoBoxError(bt.Message);
            }
        }

        #endregion ADDING / UPDATING HELPERS

        #region CRUD
        /// <summary>
        /// Saves the record.
        /// </summary>
        private void Save()
        {
            // The required name validator has to pass before anything is saved; on failure nothing
            // is written and no message changes.
            if (Page.IsValid)
            {
                // A null Entity means no version was loaded or inserted on this page yet, so this
                // submit inserts.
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
        #endregion CRUD

        #region BUTTON EVENTS
        /// <summary>
        /// Handles the Click event of the SubmitButton.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void SubmitButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Handles the Click event of the ReturnButton.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void ReturnButton_Click(object sender, EventArgs e)
        {
            Response.Redirect(BTHttpApplication.AppPaths.VersionList);
        }

        #endregion BUTTON EVENTS
    }
}
