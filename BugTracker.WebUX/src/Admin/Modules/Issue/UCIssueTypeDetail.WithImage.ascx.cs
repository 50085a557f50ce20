/*
 * Edits one issue type (a name, an active flag and a 32 by 32 image) in either add or edit mode.
 * On the first request, the control reads imageid from the query string: a nonzero value switches
 * to edit mode and loads that row, and any other value leaves add mode. Preview turns an uploaded
 * file into a thumbnail, keeps it in BTSession.Image and shows it through the session image
 * handler. Submit goes to SaveAdding or SaveEditing, and both read that session image when the
 * postback carries no new file. A successful insert switches the control to edit mode, so later
 * submits update the same row.
 */
using System;

using System.Web.UI.WebControls;

using Unity;

using BugTracker.WebUX.WebCode;
using BugTracker.WebUX.Admin.Modules.AppCode;
using BugTracker.BusinessLogic.Issue;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTacker.Common;
using BugTracker.InfoBox;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX.Admin.Modules.Issue
{
    public partial class UCIssueTypeDetail : BTUserControlBase
    {
        /// <summary>
        /// Stored in ViewState so it survives postbacks, and a missing entry reads as false. Only a
        /// valid preview sets it. SaveAdding uses it to accept the previewed image when the submit
        /// carries no file, since a file input does not keep its file across postbacks.
        /// </summary>
        private bool IsFileSelected
        {
            get
            {
                return ViewState["IsFileSelected"] as bool? ?? default(bool);
            }
            set
            {
                ViewState["IsFileSelected"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Reset on every request; button handlers run after Page_Load and replace it with
            // their own result.
            ActionInfoBox.Text = "Ready";

            // Only the first request sets the adding message and reads the query string; on
            // postbacks the message, key and edit flag come from the controls' state.
            if (!this.Page.IsPostBack) { this.SetInfoBoxAdding(); ValidateUrlParam(); }

            // Runs on every request, because handlers attached to the buttons last only for the
            // current request. On the first request it runs after ValidateUrlParam, so the Submit
            // text already reflects edit mode.
            InitButtonPanel();
        }
        private void ValidateUrlParam()
        {
            var rowId = Request.QueryString["imageid"];

            if (!string.IsNullOrEmpty(rowId))
            {
                // A value that does not parse leaves paramId at 0, and 0 counts as no id. For
                // example, "imageid=abc" keeps add mode, while "imageid=7" sets Key to 7, turns on
                // edit mode and loads row 7.
                int paramId = 0;
                int.TryParse(rowId, out paramId);

                if (paramId != 0)
                {
                    this.Key = paramId;
                    this.IsEdit = true;
                    this.SetInfoBoxUpdating();
                    this.BindData(paramId);
                }
            }
        }
        private void BindData(int id)
        {
            try
            {
                IIssueTypeService iSvc = Global.IoC.Container.Resolve<IIssueTypeService>();
                IssueType ent = iSvc.LoadById(id);

                // A missing row leaves the fields blank and shows no message.
                if (ent != null)
                {
                    this.Entity = ent;
                    // Names are stored encoded (see SaveAdding), so they are decoded for display.
                    NameTextBox.Text = CommonRoutines.Decode(ent.Name);
                    IsActiveCheckBox.Checked = ent.IsActive;

                    // The stored image goes into the session, where SaveEditing reads it back when
                    // no new file is uploaded. The fresh GUID makes each preview URL different, so
                    // a browser cache keyed on the URL cannot show an earlier image.
                    BTSession.Image = ent.Image;
                    this.PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler +
                                                 "?d=" + Guid.NewGuid().ToString("D");
                }
            }
            catch (BugTrackerException x)
            {
                // Only BugTrackerException becomes an error message; other exceptions propagate.
                this.SetInfoBoxError(x.Message);
            }
        }
        private void InitButtonPanel()
        {
            // PrepareResources sets default texts on all five buttons, so it must run before
            // Submit's text is replaced below.
            this.ButtonPanel.PrepareResources();

            this.ButtonPanel.Preview.Visible = true;
            this.ButtonPanel.Submit.Visible = true;
            this.ButtonPanel.Return.Visible = true;

            this.ButtonPanel.Preview.Click += PreviewButton_Click;
            this.ButtonPanel.Submit.Click += SubmitButton_Click;
            this.ButtonPanel.Return.Click += ReturnButton_Click;

            if (this.IsEdit) this.ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
            else this.ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
        }
        /// <summary>
        /// The warnings go to ActionInfoBox, which reports the result of an action, while
        /// MessageInfoBox shows whether a record is being added or edited.
        /// </summary>
        private void SetInfoBoxFileInvalid()
        {
            this.ActionInfoBox.Visible = true;
            this.ActionInfoBox.Text = Resources.Phrases.FileIsInvalid;
            this.ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
        }
        private void SetInfoBoxNoFileSelected()
        {
            this.ActionInfoBox.Visible = true;
            this.ActionInfoBox.Text = Resources.Phrases.NoFileSelected;
            this.ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
        }
        private void SetInfoBoxFileHasInvalidLength()
        {
            this.ActionInfoBox.Visible = true;
            this.ActionInfoBox.Text = Resources.Phrases.IncorrectFileLength;
            this.ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
        }
        private void SetInfoBoxFileHasIncorrectFormat()
        {
            this.ActionInfoBox.Visible = true;
            this.ActionInfoBox.Text = Resources.Phrases.IncorrectFileFormat;
            this.ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
        }
        private void SetInfoBoxAdding()
        {
            this.MessageInfoBox.Visible = true;
            this.MessageInfoBox.Text = Resources.Phrases.AddingRecord;
            this.MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
        }
        private void SetInfoBoxUpdating()
        {
            this.MessageInfoBox.Visible = true;

            this.MessageInfoBox.Text = Resources.Phrases.EditingRecord;
            this.MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
        }
        private void SetInfoBoxError(string message)
        {
            this.ActionInfoBox.Visible = true;
            this.ActionInfoBox.Text = message;
            this.ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }

        private bool SessionHasFile()
        {
            return BTSession.Image != null;
        }
        private bool IsFileLengthValid(System.Web.HttpPostedFile file)
        {
            return file.ContentLength > 0;
        }
        private bool IsFileExtensionValid(System.Web.HttpPostedFile file)
        {
            return CommonRoutines.IsImageFileExtension(file);
        }
        private bool IsFileValid(System.Web.HttpPostedFile file)
        {
            // Both checks must pass; && skips the extension check when the file is empty.
            return IsFileLengthValid(file) && IsFileExtensionValid(file);
        }

        private void SaveFileToSession(System.Web.HttpPostedFile file)
        {
            BTSession.PostedFile = file;
        }

        private void ViewImage()
        {
            if (ImageFileUpload.HasFile)
            {
                // The posted file is stored in the session before the checks below run, so it is
                // stored even when they fail.
                this.SaveFileToSession(ImageFileUpload.PostedFile);

                if (IsFileValid(this.ImageFileUpload.PostedFile))
                {
                    byte[] theFile = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
                    // Only the 32 by 32 thumbnail goes into the session, not the original bytes.
                    byte[] image = CommonRoutines.MakeThumb(theFile, 32, 32);
                    BTSession.Image = image;

                    this.PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler +
                                                 "?d=" + Guid.NewGuid().ToString("D");
                    // Tells SaveAdding that the session now holds a previewed image.
                    this.IsFileSelected = true;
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
            IssueType ent = new IssueType();
            // The new row's ID is not known here, so this GUID is what finds the row again after
            // the insert.
            Guid guid = Guid.NewGuid();

            ent.IssueTypeID = 0;

            // EnsureMaxLength runs before Encode, so the limit of 50 applies to the text as typed,
            // not to its encoded form.
            ent.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(this.NameTextBox.Text, 50));

            // A previewed image with no new file reuses the session thumbnail, and a valid new
            // file replaces it even after a preview. An invalid new file, or no file and no
            // preview, only warns and returns before anything is saved.
            if (this.IsFileSelected && !this.ImageFileUpload.HasFile) {
                ent.Image = BTSession.Image; }
            else
            {
                if (this.ImageFileUpload.HasFile)
                {
                    if (this.IsFileValid(ImageFileUpload.PostedFile))
                    {
                        byte[] image = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
                        byte[] thumb = CommonRoutines.MakeThumb(image, 32, 32);

                        ent.Image = thumb;
                        BTSession.Image = thumb;
                        PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler +
                                                "?d=" + Guid.NewGuid().ToString("D");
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

            ent.IsActive = this.IsActiveCheckBox.Checked;
            ent.IsDeleted = false;
            ent.RowGuid = guid;
            ent.CreatedOn = DateTime.UtcNow;
            ent.ModifiedOn = DateTime.UtcNow;

            try
            {
                IIssueTypeService iSvc = Global.IoC.Container.Resolve<IIssueTypeService>();
                iSvc.InsertObject(ent);
                // After reloading the new row, the control edits it.
                this.Entity = iSvc.LoadByGuid(guid);
                this.IsEdit = true;

                this.ActionInfoBox.Text = Resources.Phrases.InsertSuccessful;
                this.ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
                this.MessageInfoBox.Text = Resources.Phrases.EditingRecord;
                this.MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Default;

                // Later submits go through SaveEditing, so the button now reads Update.
                this.ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
            }
            catch (BugTrackerException x)
            {
                this.SetInfoBoxError(x.Message);
            }
        }
        /// <summary>
        /// Edit path. A new valid upload replaces the image; with no upload the session image is
        /// kept. An invalid upload only warns, and nothing is saved.
        /// </summary>
        private void SaveEditing()
        {
            // Save calls this only when Entity is not null.
            IssueType ent = (IssueType)this.Entity;

            ent.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(this.NameTextBox.Text, 50));

            if (this.ImageFileUpload.HasFile)
            {
                if (this.IsFileValid(ImageFileUpload.PostedFile))
                {
                    byte[] image = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
                    byte[] thumb = CommonRoutines.MakeThumb(image, 32, 32);

                    ent.Image = thumb;
                    BTSession.Image = thumb;
                    PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler +
                                            "?d=" + Guid.NewGuid().ToString("D");
                }
                else
                {
                    SetInfoBoxFileInvalid();
                    return;
                }
            }
            else
            {
                // The session holds the image loaded by BindData or a thumbnail from a later
                // Preview, so a previewed image is saved even though this submit carries no file.
                ent.Image = BTSession.Image;
            }

            ent.IsActive = this.IsActiveCheckBox.Checked;
            ent.IsDeleted = false;
            // CreatedOn and RowGuid keep their loaded values; only ModifiedOn changes.
            ent.ModifiedOn = DateTime.UtcNow;

            try
            {
                IIssueTypeService iSvc = Global.IoC.Container.Resolve<IIssueTypeService>();
                iSvc.UpdateObject(ent);
                // Reloading refreshes Entity with the values as they were stored by the update.
                this.Entity = iSvc.LoadByGuid(ent.RowGuid);

                this.ActionInfoBox.Text = Resources.Phrases.UpdateSuccessful;
                this.ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
            }
            catch (BugTrackerException x)
            {
                this.SetInfoBoxError(x.Message);
            }
        }

        private void Save()
        {
            // All page validators, including the name and file upload validators, must pass;
            // otherwise nothing is saved and no handler message appears.
            if (this.Page.IsValid)
            {
                if (!this.IsEdit)
                {
                    this.SaveAdding();
                }
                else
                {
                    // In edit mode without a loaded Entity, submit does nothing and shows no
                    // message.
                    if (this.Entity != null)
                    {
                        this.SaveEditing();
                    }
                }
            }
        }
        protected void PreviewButton_Click(object sender, EventArgs e)
        {
            this.ViewImage();
        }
        protected void SubmitButton_Click(object sender, EventArgs e)
        {
            Save();
        }
        protected void ReturnButton_Click(object sender, EventArgs e)
        {
            // Leaves for the list without saving, so unsaved changes on the form are dropped.
            Response.Redirect(BTHttpApplication.AppPaths.IssueTypeList);
        }
    }
}
