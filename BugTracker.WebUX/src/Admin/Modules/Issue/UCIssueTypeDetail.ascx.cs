/*
 * Shows an admin form for adding or editing one issue type, with a name field and an active flag.
 * On the first request, an id in the query string selects edit mode: the record is loaded, kept as
 * Entity and copied into the form. With no id, the form starts in add mode. Submit calls Save,
 * which inserts when Entity is null and updates otherwise. After a successful save, the saved
 * record is reloaded into Entity, so further submits take the update path.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using BugTacker.Common;
using BugTracker.WebUX.WebCode;
using BugTracker.WebUX.Admin.Modules.AppCode;
using BugTracker.WebUX.ASCX;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic.Issue;
using Microsoft.Practices.Unity;
using BugTracker.BusinessLogic.Enumerations;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX.Admin.Modules.Issue
{
    public partial class UCIssueTypeDetail : BTUserControlBase
    {
        #region Method

        [Serializable]
        class ImageVM
        {
            public string ActiveViewImageUrl;
            public string ActiveViewText;
            public int ActiveIndex;
            public BugTracker.WebUX.WebCode.BTHttpApplication.FileMetaData FileMetaData;
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            // This runs on every request, before any click handler, so a handler that runs later
            // can still replace the "Ready" text.
            ActionInfoBox.Text = "Ready";
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;

            // This runs on postbacks too, because Click handlers attached in code must be attached
            // again on each request for the button event to be raised.
            InitButtonPanel();

            if (!this.Page.IsPostBack)
            {
                // Postbacks skip this, so only the first request reads the query string and binds
                // the form.
                ValidateUrlParam();
            }
        }

        private void ValidateUrlParam()
        {
            string imageId = Request.QueryString[Globals.QueryStringName_IMAGEID];

            //Try and the fetch the image (For Update)

            if (!string.IsNullOrEmpty(imageId))
            {
                int idNumber = 0;

                // For example, an id of "12" gives 12 and binds that record. An id of "abc" fails
                // to parse and leaves 0, so the form is neither bound nor marked as adding.
                Int32.TryParse(imageId, out idNumber);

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

        private void BindData(int imageId)
        {
            try
            {
                IIssueTypeService svcIssueType = Global.IoC.Container.Resolve<IIssueTypeService>();
                // If no record is found, nothing is bound and Entity stays unset, so a later
                // submit inserts a new record.
                IssueType issueType = svcIssueType.LoadById(imageId);

                if (issueType != null)
                {
                    Entity = issueType;
                    // The stored name is held encoded, so it is decoded for editing; both save
                    // paths encode it again.
                    NameTextBox.Text = CommonRoutines.Decode(issueType.Name);
                    IsActiveCheckBox.Checked = issueType.IsActive;
                    SetInfoBoxUpdating();

                }
            }
            catch (BugTrackerException ex)
            {
                // Only BugTrackerException is caught here; the message goes to the action box and
                // the form stays unbound.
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
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;

        }

        private void SaveAdding()
        {
            IssueType issueType = new IssueType();
            // The Guid is set before the insert so the new row can be fetched back by it and
            // stored as Entity.
            Guid rowGuid = Guid.NewGuid();

            // The text is cut to 50 characters first and then encoded.
            issueType.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            issueType.IsActive = IsActiveCheckBox.Checked;
            issueType.IsDeleted = false;
            issueType.RowGuid = rowGuid;
            issueType.CreatedOn = DateTime.UtcNow;
            issueType.ModifiedOn = DateTime.UtcNow;

            try
            {
                IIssueTypeService service = Global.IoC.Container.Resolve<IIssueTypeService>();
                service.InsertObject(issueType);

                Entity = service.LoadByGuid(rowGuid);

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
            // This assumes Entity holds the IssueType set by BindData or by an earlier save on
            // this form.
            IssueType issueType = (IssueType)Entity;

            issueType.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            issueType.IsActive = IsActiveCheckBox.Checked;
            issueType.IsDeleted = false;
            issueType.ModifiedOn = DateTime.UtcNow;

            try
            {
                IIssueTypeService service = Global.IoC.Container.Resolve<IIssueTypeService>();
                service.UpdateObject(issueType);

                // Reloading replaces Entity with the stored copy rather than the edited instance.
                Entity = service.LoadByGuid(issueType.RowGuid);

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
            // If validation fails, nothing is saved and no message is set; the "Ready" text from
            // Page_Load remains.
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

        #region Events

        protected void SubmitButton_Click(object sender, EventArgs e)
        {

            Save();
        }

        protected void ReturnButton_Click(object sender, EventArgs e)
        {

            string url = BugTracker.WebUX.WebCode.BTHttpApplication.AppPaths.IssueTypeList;

            Response.Redirect(url);

        }

        #endregion
    }
}
