/*
 * Provides a form that creates or edits an issue priority type with a name, an active flag and a
 * 32×32 thumbnail image. On the first request, a nonzero numeric imageid in the query string
 * switches the form to edit mode and loads the record. The thumbnail is held in session between
 * requests, where the preview image handler and SaveEditing both read it. Submit goes through
 * Save, which chooses SaveAdding or SaveEditing from IsEdit. After a successful insert the control
 * switches to edit mode, so the next Submit updates the same record.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Unity;
using Resources;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.WebUX.WebCode;
using BugTracker.WebUX.Admin.Modules.AppCode;
using BugTacker.Common;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic.Issue;

namespace BugTracker.WebUX.Admin.Modules.Issue
{
    public partial class UCIssuePriorityTypeDetail : BTUserControlBase
    {
        /// <summary>
        /// Kept in view state across postbacks and false when never set. It becomes true only after
        /// a preview with a valid file, which lets SaveAdding reuse the session thumbnail.
        /// </summary>
        private bool IsFileSelected
        {
            get
            {
                bool? obj = (bool?)ViewState["IsFileSelected"];
                return obj == null ? false : (bool)obj;
            }
            set
            {
                ViewState["IsFileSelected"] = value;
            }
        }

        /// <summary>
        /// The action box is reset on every load; the adding or editing message is set on the
        /// first request only and kept in view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Each request starts with the neutral text, so a result message shows only for the
            // request that produced it.
            ActionInfoBox.Text = "Ready";

            if (!this.Page.IsPostBack)
            { SetInfoBoxAdding(); ValidateUrlParam(); }

            // Called on every request because the button Click handlers must be attached again on
            // each postback for the clicks to fire. It runs after ValidateUrlParam, so the first
            // request in edit mode already shows the Update label.
            InitButtonPanel();
        }

        private void ValidateUrlParam()
        {
            string param = Request.QueryString["imageid"];
            if (!string.IsNullOrEmpty(param))
            {
                int id = 0;
                // A value that is not a number leaves id at 0. For example, "imageid=abc" gives 0
                // and the form stays in add mode.
                int.TryParse(param, out id);

                if (id != 0)
                {
                    Key = id;
                    IsEdit = true;
                    SetInfoBoxUpdating();
                    // Key and IsEdit are set before binding, so the edit state holds even if
                    // loading the record fails.
                    BindData(id);
                }
            }
        }

        /// <summary>
        /// Binds detail  from database. Uses key filed that was passed in by
        /// calling parent.
        /// </summary>
        private void BindData(int id)
        {
            try
            {
                // When no record is found, the form stays empty with no message, while IsEdit
                // remains true.
                var entity = Global.IoC.Container.Resolve<IIssuePriorityTypeService>().LoadById(id);
                if (entity != null)
                {
                    Entity = entity;
                    // The stored name is kept encoded, so it is decoded before it is placed in the
                    // text box.
                    NameTextBox.Text = CommonRoutines.Decode(entity.Name);
                    IsActiveCheckBox.Checked = entity.IsActive;
                    // The stored image goes into session; the preview handler shows it from there,
                    // and SaveEditing falls back to it when no new file is uploaded.
                    BTSession.Image = entity.Image;
                    // A new GUID in the query makes each preview URL unique, so an image cached
                    // from an earlier request is not reused.
                    PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");
                }
            }
            catch (BugTrackerException x)
            {
                SetInfoBoxError(x.Message);
            }
        }

        private void InitButtonPanel()
        {
            ButtonPanel.PrepareResources();
            ButtonPanel.Preview.Visible = true;
            ButtonPanel.Submit.Visible = true;
            ButtonPanel.Return.Visible = true;

            ButtonPanel.Preview.Click += new EventHandler(PreviewButton_Click);
            ButtonPanel.Submit.Click += new EventHandler(SubmitButton_Click);
            ButtonPanel.Return.Click += new EventHandler(ReturnButton_Click);
            // Edit mode labels the submit button Update; add mode labels it Save.
            if (IsEdit) ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update; else ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
        }

        private void SetInfoBoxFileInvalid()
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = Phrases.FileIsInvalid;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
        }

        private void SetInfoBoxNoFileSelected()
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = Phrases.NoFileSelected;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
        }

        private void SetInfoBoxFileHasInvalidLength()
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = Phrases.IncorrectFileLength;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
        }

        private void SetInfoBoxFileHasIncorrectFormat()
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = Phrases.IncorrectFileFormat;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
        }

        private void SetInfoBoxAdding()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Phrases.AddingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;
        }

        private void SetInfoBoxUpdating()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Phrases.EditingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;
        }

        private void SetInfoBoxError(string message)
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }

        private bool SessionHasFile()
        {
            return BTSession.Image != null;
        }


        private bool IsFileLengthValid(HttpPostedFile file)
        {
            // Any file of zero length fails, including an upload with an empty body.
            return file.ContentLength > 0;
        }

        private bool IsFileExtensionValid(HttpPostedFile file)
        {
            return file.IsImageFileExtension();
        }

        private bool IsFileValid(HttpPostedFile file)
        {
            // A file is valid only when it is non-empty and has an image file extension.
            return IsFileLengthValid(file) && IsFileExtensionValid(file);
        }

        private void SaveFileToSession(HttpPostedFile file)
        {
            BTSession.PostedFile = file;
        }

        private void ViewImage()
        {
            if (ImageFileUpload.HasFile)
            {
                // The posted file is stored in session before it is checked, so an invalid file is
                // stored too.
                SaveFileToSession(ImageFileUpload.PostedFile);
                if (IsFileValid(ImageFileUpload.PostedFile))
                {
                    byte[] fileBytes = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
                    // The upload is scaled down to a 32×32 thumbnail, and only the thumbnail goes
                    // into session.
                    byte[] thumbBytes = CommonRoutines.MakeThumb(fileBytes, 32, 32);
                    BTSession.Image = thumbBytes;
                    PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");
                    IsFileSelected = true;
                }
                else
                {
                    SetInfoBoxFileInvalid();
                }
            }
            else
            {
                SetInfoBoxNoFileSelected();
            }
        }


        private void SaveAdding()
        {
            IssuePriorityType entity = new IssuePriorityType();
            Guid guid = Guid.NewGuid();
            entity.IssuePriorityTypeID = 0;
            // The name is cut to 50 characters before encoding, so the stored encoded value can be
            // longer than 50.
            entity.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));

            // The previewed thumbnail is reused only when the Submit postback carries no new file.
            // If a file is posted with Submit, that file takes precedence.
            if (IsFileSelected && !ImageFileUpload.HasFile)
            {
                entity.Image = BTSession.Image;
            }
            else
            {
                // With no preview done, or with a new file, the file posted with Submit is used; an
                // invalid file shows a warning and nothing is inserted.
                if (ImageFileUpload.HasFile)
                {
                    if (IsFileValid(ImageFileUpload.PostedFile))
                    {
                        byte[] fileBytes = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
                        byte[] thumbBytes = CommonRoutines.MakeThumb(fileBytes, 32, 32);
                        entity.Image = thumbBytes;

                        //update screen and session - PREVIEW THIS IMAGE IN FORM AFTER UPLOAD
                        BTSession.Image = thumbBytes;
                        PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");
                    }
                    else
                    {
                        SetInfoBoxFileInvalid();
                        return;
                    }
                }
                else
                {
                    SetInfoBoxNoFileSelected();
                    return;
                }
            }

            entity.IsActive = IsActiveCheckBox.Checked;
            entity.IsDeleted = false;
            // The GUID created here is the only handle on the new row. InsertObject gets ID 0, and
            // the row is read back by this GUID.
            entity.RowGuid = guid;
            entity.CreatedOn = DateTime.UtcNow;
            entity.ModifiedOn = DateTime.UtcNow;
            try
            {
                Global.IoC.Container.Resolve<IIssuePriorityTypeService>().InsertObject(entity);
                // The reloaded entity holds the stored record, so a later SaveEditing updates that
                // row instead of inserting a duplicate.
                Entity = Global.IoC.Container.Resolve<IIssuePriorityTypeService>().LoadByGuid(guid);

                ActionInfoBox.Text = Phrases.InsertSuccessful;
                ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;
                MessageInfoBox.Text = Phrases.EditingRecord;
                MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Info;
                ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
                // From here on, Submit updates this record; the button text and message were
                // switched above to match.
                IsEdit = true;
            }
            catch (BugTrackerException x)
            {
                SetInfoBoxError(x.Message);
            }
        }


        private void SaveEditing()
        {
            // Save calls this only when Entity is non-null, so the cast works on the record loaded
            // by BindData or by the insert.
            IssuePriorityType entity = (IssuePriorityType)Entity;

            entity.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));

            if (ImageFileUpload.HasFile)
            {
                if (IsFileValid(ImageFileUpload.PostedFile))
                {
                    byte[] fileBytes = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
                    byte[] thumbBytes = CommonRoutines.MakeThumb(fileBytes, 32, 32);
                    entity.Image = thumbBytes;

                    //update screen and session
                    BTSession.Image = thumbBytes;
                    PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");
                }
                else
                {
                    // An invalid upload shows a warning and nothing is updated.
                    SetInfoBoxFileInvalid();
                    return;
                }
            }
            else
            {
                //This makes sure that the image is NOT nulled out
                entity.Image = BTSession.Image;
            }
            entity.IsActive = IsActiveCheckBox.Checked;
            entity.IsDeleted = false;
            entity.ModifiedOn = DateTime.UtcNow;
            try
            {
                Global.IoC.Container.Resolve<IIssuePriorityTypeService>().UpdateObject(entity);
                // The entity is read back by RowGuid so that Entity matches what the service
                // stored.
                Entity = Global.IoC.Container.Resolve<IIssuePriorityTypeService>().LoadByGuid(entity.RowGuid);

                ActionInfoBox.Text = Phrases.UpdateSuccessful;
                ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;

            }
            catch (BugTrackerException x)
            {
                SetInfoBoxError(x.Message);
            }
        }


        private void Save()
        {
            // Nothing is saved when any page validator fails, for example the required name field.
            if (this.Page.IsValid)
            {
                if (!IsEdit)
                {
                    SaveAdding();
                }
                else
                {
                    // In edit mode with no loaded entity, such as an imageid with no matching
                    // record, Submit does nothing.
                    if (Entity != null)
                    {
                        SaveEditing();
                    }
                }
            }
        }

        protected void PreviewButton_Click(object sender, EventArgs e)
        {
            ViewImage();
        }

        protected void SubmitButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        protected void ReturnButton_Click(object sender, EventArgs e)
        {
            // Leaves without saving; changes that were not submitted are lost.
            Response.Redirect(BTHttpApplication.AppPaths.IssuePriorityTypeList);
        }
    }
}
