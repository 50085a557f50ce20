/*
 * Drives an admin form that creates or edits one Category record with a name and an active flag.
 * On first load ValidateUrlParam reads the id query value. A nonzero id is stored in Key, and
 * BindData fills the controls and Entity; otherwise the form starts in adding mode. On submit,
 * Save uses Entity to choose SaveAdding or SaveEditing, and each writes through ICategoryService
 * and then reloads the row by its RowGuid into Entity. MessageInfoBox shows the adding or editing
 * mode, and ActionInfoBox shows the result or error of the last action.
 */
using System;
using System.Web.UI;
using System.Web.Security;
using Unity;
using BugTracker.WebUX.WebCode;
using BugTracker.InfoBox;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic.Issue;
using BugTacker.Common;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX.Admin.Modules.Issue
{
    public partial class UCCategoryDetail : Admin.Modules.AppCode.BTUserControlBase
    {
        #region Event Methods

        /// <summary>
        /// ActionInfoBox is reset to Ready on every request, so a result message lasts only for the
        /// response that produced it. The button panel is wired before the postback check because
        /// click handlers attached in code must be attached again on each request for the postback
        /// event to reach SubmitButton_Click or ReturnButton_Click.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ActionInfoBox.Text = "Ready";
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Info;
            InitButtonPanel();
            if (!Page.IsPostBack)
            {
                ValidateUrlParam();
            }
        }

        protected void SubmitButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        protected void ReturnButton_Click(object sender, EventArgs e)
        {
            Response.Redirect(BTHttpApplication.AppPaths.CategoryList);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only a missing or empty id selects adding mode. A value that does not parse, or that
        /// parses to 0 (for example id=abc), leaves id at 0, so nothing is bound and no mode
        /// message is shown.
        /// </summary>
        private void ValidateUrlParam()
        {
            string qsid = Request.QueryString["id"];
            if (!string.IsNullOrEmpty(qsid))
            {
                int id = 0;
                int.TryParse(qsid, out id);
                if (id != 0)
                {
                    Key = id;
                    BindData(id);
                }
            }
            else
            {
                // If we don't have an ID we are adding
                SetInfoBoxAdding();
            }
        }

        /// <summary>
        /// Entity is set only when LoadById returns a record; a null result leaves the form blank
        /// with no mode message. Name is decoded for display because the save methods store it
        /// encoded.
        /// </summary>
        private void BindData(int id)
        {
            try
            {
                ICategoryService service = Global.IoC.Container.Resolve<ICategoryService>();
                Category entity = service.LoadById(id);
                if (entity != null)
                {
                    Entity = entity;
                    // Bind the data to the controls
                    NameTextBox.Text = CommonRoutines.Decode(entity.Name);
                    IsActiveCheckBox.Checked = entity.IsActive;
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
            ButtonPanel.Submit.Click += SubmitButton_Click;
            ButtonPanel.Return.Click += ReturnButton_Click;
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
        /// CategoryID stays 0, and the new row is found again through the GUID generated here.
        /// Entity then holds the stored record, so the next submit takes the update path. The cap
        /// of 50 applies to the typed text before Encode runs.
        /// </summary>
        private void SaveAdding()
        {
            Category entity = new Category();
            Guid rowGuid = Guid.NewGuid();

            entity.CategoryID = 0;
            entity.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            entity.IsActive = IsActiveCheckBox.Checked;
            entity.IsDeleted = false;
            entity.RowGuid = rowGuid;
            entity.CreatedOn = DateTime.UtcNow;
            entity.ModifiedOn = DateTime.UtcNow;

            try
            {
                ICategoryService dataService = Global.IoC.Container.Resolve<ICategoryService>();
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
        /// Edits the loaded Entity in place, so RowGuid and CreatedOn keep their stored values;
        /// IsDeleted is forced back to false on every update.
        /// </summary>
        private void SaveEditing()
        {
            Category entity = (Category)Entity;
            entity.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            entity.IsActive = IsActiveCheckBox.Checked;
            entity.IsDeleted = false;
            // Audit only
            entity.ModifiedOn = DateTime.UtcNow;
            try
            {
                ICategoryService dataService = Global.IoC.Container.Resolve<ICategoryService>();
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
        /// Nothing is saved when a validator, such as the required name check, fails. A null Entity
        /// means no record was loaded or inserted yet, so a new one is created.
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
