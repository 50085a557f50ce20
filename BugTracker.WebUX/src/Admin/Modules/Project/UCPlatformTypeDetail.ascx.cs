/*
 * Edits a platform type, meaning its name, its active flag and a 32×32 thumbnail image, through
 * IPlatformTypeService. On the first load, a nonzero imageid query parameter loads the record,
 * puts its image into BTSession.Image and shows that image through the session image handler.
 * Preview turns an upload into a thumbnail, stores it in the session and sets IsFileSelected, so a
 * later Submit can use it without a new upload. Submit inserts when IsEdit is false, and updates
 * when IsEdit is true and an Entity is held. The image comes either from a valid new upload or
 * from the session thumbnail.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.WebUX.WebCode;

using Unity;
using BugTracker.BusinessLogic.Project;
using BugTracker.BusinessEntities.Entities.Project;


namespace BugTracker.WebUX.Admin.Modules.Project
{
    public partial class UCPlatformTypeDetail : BugTracker.WebUX.Admin.Modules.AppCode.BTUserControlBase
    {
        #region Local Properties
        
        /// <summary>
        /// This is kept in view state so it survives postbacks. It becomes true once Preview has
        /// placed a valid thumbnail in the session; when it was never set it reads as false.
        /// </summary>
        private bool IsFileSelected
        {
            get
            {
                bool? is_file_selected = (bool?)ViewState["IsFileSelected"];
                return (is_file_selected.HasValue ? (bool)is_file_selected : false);
            }
            set
            {
                ViewState["IsFileSelected"] = value;
            }
        }

        #endregion Local Properties

        #region Life Cycle
        
        /// <summary>
        /// Runs on every request: the info boxes are reset (to adding unless editing) and the button
        /// handlers re-attached each time, while the query string is only read on the first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ActionInfoBox.Text = "Ready";
            // While not editing, the adding message is set again on every request, postbacks
            // included; in edit mode it is not touched here.
            if (!this.IsEdit) SetInfoBoxAdding();
            if (!this.Page.IsPostBack)
            {
                // The query string is read only on the first load; postbacks keep whatever mode
                // and key were set then.
                ValidateUrlParam();
            }
            // This runs after ValidateUrlParam so the submit text reflects IsEdit. All three
            // button handlers are re-attached on each request.
            InitButtonPanel();
        }

        #endregion Life Cycle

        #region Local Methods
        
        private void ValidateUrlParam()
        {
            string param_id = Request.QueryString["imageid"];
            if (!String.IsNullOrEmpty(param_id))
            {
                int image_id = 0;
                // A value that does not parse leaves 0, so "x" or "0" keeps the control in add
                // mode.
                int.TryParse(param_id, out image_id);
                if (image_id != 0)
                {
                    this.Key = image_id;
                    this.IsEdit = true;
                    SetInfoBoxUpdating();
                    BindData(image_id);
                }
            }
        }

        private void BindData(int id)
        {
            try
            {
                var service = Global.IoC.Container.Resolve<IPlatformTypeService>();
                PlatformType platform_type = service.LoadById(id);
                if (platform_type != null)
                {
                    this.Entity = platform_type;
                    NameTextBox.Text = BugTacker.Common.CommonRoutines.Decode(platform_type.Name);
                    IsActiveCheckBox.Checked = platform_type.IsActive;
                    // The stored image goes into the session so the preview handler can show it,
                    // and so SaveEditing can keep it when no new file is uploaded.
                    BTSession.Image = platform_type.Image;
                    // A new guid in "d" makes each preview URL different, so the browser asks for
                    // the current session image rather than reusing a cached one.
                    PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");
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
            ButtonPanel.Preview.Visible = true;
            ButtonPanel.Submit.Visible = true;
            ButtonPanel.Return.Visible = true;
            ButtonPanel.Preview.Click += new EventHandler(this.PreviewButton_Click);
            ButtonPanel.Submit.Click += new EventHandler(this.SubmitButton_Click);
            ButtonPanel.Return.Click += new EventHandler(this.ReturnButton_Click);
            if (this.IsEdit)
                ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
            else
                ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
        }

        private void SetInfoBoxFileInvalid()
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = Resources.Phrases.FileIsInvalid;
            ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Error;
        }

        private void SetInfoBoxNoFileSelected()
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = Resources.Phrases.NoFileSelected;
            ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Error;
        }

        private void SetInfoBoxFileHasInvalidLength()
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = Resources.Phrases.IncorrectFileLength;
            ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Error;
        }

        private void SetInfoBoxFileHasIncorrectFormat()
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = Resources.Phrases.IncorrectFileFormat;
            ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Error;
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

        private bool SessionHasFile()
        {
            return (BTSession.Image != null);
        }

        private bool IsFileLengthValid(HttpPostedFile file)
        {
            // A posted file with zero length fails this check.
            return(file.ContentLength > 0);
        }

        private bool IsFileExtensionValid(HttpPostedFile file)
        {
            return (BugTacker.Common.CommonRoutines.IsImageFileExtension(file));
        }

        private bool IsFileValid(HttpPostedFile file)
        {
            // A file passes only if both checks hold: it is not empty and it has an image file
            // extension.
            return (this.IsFileLengthValid(file) && this.IsFileExtensionValid(file));
        }

        private void SaveFileToSession(HttpPostedFile file)
        {
            BTSession.PostedFile = file;
        }

        private void ViewImage()
        {
            if (ImageFileUpload.HasFile)
            {
                // The posted file is stored in the session before it is validated, so an invalid
                // file is kept there as well.
                this.SaveFileToSession(ImageFileUpload.PostedFile);
                if (this.IsFileValid(ImageFileUpload.PostedFile))
                {
                    byte[] filebytes = BugTacker.Common.CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
                    // The 32×32 thumbnail replaces both the session image and the preview.
                    byte[] thumb = BugTacker.Common.CommonRoutines.MakeThumb(filebytes, 32, 32);
                    BTSession.Image = thumb;
                    PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");
                    // This flag lets SaveAdding use the thumbnail when Submit later arrives
                    // without a file.
                    IsFileSelected = true;
                }
                else
                {
                    SetInfoBoxFileInvalid();
                }
            }
            else
            {
                // Previewing with no file chosen only shows an error; the session image and the
                // flag stay as they were.
                SetInfoBoxNoFileSelected();
            }
        }
        
        /// <summary>
        /// New record: the image comes from the current upload if there is one, otherwise from
        /// the previewed session thumbnail; with neither, nothing is saved.
        /// </summary>
        private void SaveAdding()
        {
            PlatformType platform_type = new PlatformType();
            Guid row_guid = Guid.NewGuid();
            platform_type.PlatformTypeID = 0;
            platform_type.Name = BugTacker.Common.CommonRoutines.Encode(BugTacker.Common.CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            // If a thumbnail was previewed and no file is posted with Submit, the session
            // thumbnail is used. A file posted with Submit takes priority over an earlier preview,
            // because it leads into the else branch.
            if (IsFileSelected && !ImageFileUpload.HasFile)
            {
                platform_type.Image = BTSession.Image;
            }
            else
            {
                if (ImageFileUpload.HasFile)
                {
                    // An invalid upload, or no image from either source, ends the save before
                    // anything is written; the error message is then the only result.
                    if (this.IsFileValid(ImageFileUpload.PostedFile))
                    {
                        byte[] filebytes = BugTacker.Common.CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
                        byte[] thumb = BugTacker.Common.CommonRoutines.MakeThumb(filebytes, 32, 32);
                        platform_type.Image = thumb;
                        // The session image and the preview are updated too, so they match what is
                        // being saved.
                        BTSession.Image = thumb;
                        PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");
                    }
                    else
                    {
                        this.SetInfoBoxFileInvalid();
                        return;
                    }
                }
                else
                {
                    this.SetInfoBoxNoFileSelected();
                    return;
                }
            }
            platform_type.IsActive = IsActiveCheckBox.Checked;
            platform_type.IsDeleted = false;
            platform_type.RowGuid = row_guid;
            platform_type.CreatedOn = DateTime.UtcNow;
            platform_type.ModifiedOn = DateTime.UtcNow;

            try
            {
                var service = Global.IoC.Container.Resolve<IPlatformTypeService>();
                service.InsertObject(platform_type);
                // Reloading by the known guid puts the stored row into Entity; together with
                // IsEdit below, this sends later Submits to SaveEditing.
                Entity = service.LoadByGuid(row_guid);

                ActionInfoBox.Text = Resources.Phrases.InsertSuccessful;
                ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
                MessageInfoBox.Text = Resources.Phrases.EditingRecord;
                MessageInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success2;
                ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;

                this.IsEdit = true;
            }
            catch (BugTrackerException btex)
            {
                this.SetInfoBoxError(btex.Message);
            }
        }
        
        private void SaveEditing()
        {
            // The held entity is changed in place and keeps its RowGuid, which is used to reload
            // it afterwards.
            PlatformType platform_type = (PlatformType)this.Entity;
            platform_type.Name = BugTacker.Common.CommonRoutines.Encode(BugTacker.Common.CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            if (ImageFileUpload.HasFile)
            {
                if (this.IsFileValid(ImageFileUpload.PostedFile))
                {
                    byte[] filebytes = BugTacker.Common.CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
                    byte[] thumb = BugTacker.Common.CommonRoutines.MakeThumb(filebytes, 32, 32);
                    platform_type.Image = thumb;
                    BTSession.Image = thumb;
                    PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");
                }
                else
                {
                    // An invalid upload shows an error and nothing is updated.
                    this.SetInfoBoxFileInvalid();
                    return;
                }
            }
            else
            {
                // With no new upload the image comes from BTSession.Image. That is either the
                // image loaded in BindData or a thumbnail from a later Preview, so a previewed
                // image is saved on Submit.
                platform_type.Image = BTSession.Image;
            }
            platform_type.IsActive = IsActiveCheckBox.Checked;
            platform_type.IsDeleted = false;
            platform_type.ModifiedOn = DateTime.UtcNow;
            try
            {
                var service = Global.IoC.Container.Resolve<IPlatformTypeService>();
                service.UpdateObject(platform_type);
                this.Entity = service.LoadByGuid(platform_type.RowGuid);

                ActionInfoBox.Text = Resources.Phrases.UpdateSuccessful;
                ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
            }
            catch (BugTrackerException btex)
            {
                this.SetInfoBoxError(btex.Message);
            }
        }

        private void Save()
        {
            if (this.Page.IsValid)
            {
                // The mode is chosen by IsEdit. If IsEdit is true but no entity is held, for
                // example when an id was given but no record was found, nothing is saved.
                if (!this.IsEdit)
                {
                    SaveAdding();
                }
                else
                {
                    if (this.Entity != null)
                    {
                        SaveEditing();
                    }
                }
            }
        }

        #endregion Local Methods

        #region EventHandlers
        
        protected void PreviewButton_Click(object sender, EventArgs e)
        {
            // The preview only changes the session and the preview image; nothing is written to
            // the service.
            this.ViewImage();
        }

        protected void SubmitButton_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        protected void ReturnButton_Click(object sender, EventArgs e)
        {
            // Leaves without saving; a thumbnail already in the session stays there.
            Response.Redirect(BTHttpApplication.AppPaths.PlatformTypeList);
        }

        #endregion EventHandlers

    }
}
