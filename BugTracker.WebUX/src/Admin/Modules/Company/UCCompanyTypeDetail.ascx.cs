/*
 * Edits or creates a company type record with a name, an active flag and a 32×32 thumbnail image.
 * On first load, an "imageid" query value selects edit mode: the record is loaded through
 * ICompanyTypeService, fills the form, and its image goes into BTSession.Image so the preview can
 * fetch it through the session image handler. Without the parameter, the control starts in add
 * mode. Preview and Submit both turn an uploaded file into a thumbnail in BTSession.Image, and the
 * ViewState flag IsFileSelected lets a later Submit reuse a previewed image when the file input is
 * empty. Save picks insert or update by whether Entity is null, then reloads the record by
 * RowGuid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BugTacker.Common;
using BugTracker.BusinessEntities.Entities.Company;
using BugTracker.BusinessLogic.Company;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.InfoBox;
using BugTracker.WebUX.Admin.Modules.AppCode;
using BugTracker.WebUX.WebCode;
using Unity;
using Resources;

namespace BugTracker.WebUX.Admin.Modules.Company
{
    public partial class UCCompanyTypeDetail : BTUserControlBase
    {
        protected InfoBox.InfoBox MessageInfoBox;
        protected InfoBox.InfoBox ActionInfoBox;
        protected Label NameLabel;
        protected TextBox NameTextBox;
        protected RequiredFieldValidator NameValidator;
        protected Label ActiveLabel;
        protected CheckBox IsActiveCheckBox;
        protected Label SelectLabel;
        protected FileUpload ImageFileUpload;
        protected RequiredFieldValidator ImageFileUploadValidator;
        protected Shared.UCButtonPanel ButtonPanel;
        protected Image PreviewImage;

        /// <summary>
        /// Kept in ViewState so it survives postbacks; a missing entry casts to a null bool? and
        /// reads as false.
        /// </summary>
        private bool IsFileSelected
        {
            get
            {
                return ((bool?) ViewState["IsFileSelected"]).GetValueOrDefault(false);
            }

            set
            {
                ViewState["IsFileSelected"] = value;
            }
        }

        /// <summary>
        /// Runs on every request, so ActionInfoBox is reset to a "Ready" success message each time
        /// before any click handler changes it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ActionInfoBox.Text = "Ready";
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;

            // The button handlers are attached on every request, postbacks included, because event
            // wiring is not kept between requests; without this, Submit and Return clicks would
            // not reach their handlers.
            InitButtonPanel();
            if (!Page.IsPostBack)
            {
                ValidateUrlParam();
            }
        }

        /// <summary>
        /// Example: "imageid=7" sets Key to 7 and binds record 7; "imageid=abc" fails TryParse,
        /// leaves id at 0 and does nothing, so neither info box mode is set; a missing or empty
        /// value selects add mode.
        /// </summary>
        private void ValidateUrlParam()
        {
            var paramId = Request.QueryString["imageid"];
            if (!string.IsNullOrEmpty(paramId))
            {
                var id = 0;
                int.TryParse(paramId, out id);
                if (id != 0)
                {
                    Key = id;
                    BindData(id);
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
                // If LoadById returns null, the form stays blank and no message is shown.
                var entity = Global.IoC.Container.Resolve<ICompanyTypeService>().LoadById(id);

                if (entity != null)
                {
                    Entity = entity;
                    // Names are stored encoded and decoded only for display; both save paths
                    // encode again.
                    NameTextBox.Text = CommonRoutines.Decode(entity.Name);
                    IsActiveCheckBox.Checked = entity.IsActive;

                    // The current image lives in the session, both for the preview handler and for
                    // SaveEditing, which reuses it when no new file is uploaded. The new GUID in
                    // "d" makes each preview URL unique, so a cached copy of an earlier image is
                    // not reused.
                    BTSession.Image = entity.Image;
                    PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");
                    SetInfoBoxUpdating();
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

            // Setup click events
            ButtonPanel.Submit.Click += SubmitButton_Click;
            ButtonPanel.Return.Click += ReturnButton_Click;
        }

        /// <summary>
        /// Each SetInfoBox helper shows one of the two info boxes with a phrase and a message type;
        /// the file warnings all use ActionInfoBox.
        /// </summary>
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

        /// <summary>
        /// The Submit text (Save or Update) tells the user which mode is active; SetInfoBoxUpdating
        /// is also called after a successful insert.
        /// </summary>
        private void SetInfoBoxAdding()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Phrases.AddingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Info;
            ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
        }

        private void SetInfoBoxUpdating()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Phrases.EditingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Info;
            ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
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

        /// <summary>
        /// A zero-byte upload counts as invalid.
        /// </summary>
        private bool IsFileLengthValid(HttpPostedFile file)
        {
            return file.ContentLength > 0;
        }

        private bool IsFileExtensionValid(HttpPostedFile file)
        {
            return CommonRoutines.IsImageFileExtension(file);
        }

        /// <summary>
        /// Short-circuits, so a zero-length file never reaches the extension check.
        /// </summary>
        private bool IsFileValid(HttpPostedFile file)
        {
            return IsFileLengthValid(file) && IsFileExtensionValid(file);
        }

        /// <summary>
        /// Called before validation in ViewImage, so an invalid file is stored in
        /// BTSession.PostedFile too.
        /// </summary>
        private void SaveFileToSession(HttpPostedFile file)
        {
            BTSession.PostedFile = file;
        }

        /// <summary>
        /// Preview path: a valid file becomes a thumbnail in the session and sets IsFileSelected;
        /// an invalid file or an empty input only shows a warning and leaves the session image as
        /// it was.
        /// </summary>
        private void ViewImage()
        {
            if (ImageFileUpload.HasFile)
            {
                SaveFileToSession(ImageFileUpload.PostedFile);

                if (IsFileValid(ImageFileUpload.PostedFile))
                {
                    var imgBytes = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);

                    var thumbnail = CommonRoutines.MakeThumb(imgBytes, 32, 32);

                    BTSession.Image = thumbnail;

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
            var entity = new CompanyType();

            var rowGuid = Guid.NewGuid();

            entity.CompanyTypeID = 0;
            entity.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));

            // If file was selected from the browse and viewed...
            if (IsFileSelected && !ImageFileUpload.HasFile)
            {
                // This branch handles a file that was previewed on an earlier postback: the file
                // input is empty now, so the thumbnail already in the session is used. If a new
                // file is also posted, the new file wins instead.
                entity.Image = BTSession.Image;
            }
            else
            {
                // With no preview, a valid file in the input is required; an invalid or missing
                // file shows a warning and returns, so a company type is never inserted without an
                // image.
                if (ImageFileUpload.HasFile)
                {
                    var file = ImageFileUpload.PostedFile;
                    if (IsFileValid(file))
                    {
                        var imgBytes = CommonRoutines.GetBytesFromPostedFile(file);
                        var thumbnail = CommonRoutines.MakeThumb(imgBytes, 32, 32);
                        entity.Image = thumbnail;
                        BTSession.Image = thumbnail;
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
            // The new row is looked up again by this GUID after the insert, not by CompanyTypeID,
            // which is set to 0 here.
            entity.RowGuid = rowGuid;
            entity.CreatedOn = DateTime.UtcNow;
            entity.ModifiedOn = DateTime.UtcNow;

            try
            {
                Global.IoC.Container.Resolve<ICompanyTypeService>().InsertObject(entity);
                // Setting Entity to the stored record makes the next Submit take the SaveEditing
                // path.
                Entity = Global.IoC.Container.Resolve<ICompanyTypeService>().LoadByGuid(rowGuid);
                ActionInfoBox.Text = Phrases.InsertSuccessful;
                // SetInfoBoxUpdating changes only MessageInfoBox and the button text, so the
                // success text stays in ActionInfoBox with the Success type set in Page_Load.
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException btex)
            {
                SetInfoBoxError(btex.Message);
            }
        }


        /// <summary>
        /// Updates the loaded record in place. With no new file, the session image is kept: it was
        /// loaded in BindData or replaced by a later preview.
        /// </summary>
        private void SaveEditing()
        {
            var entity = (CompanyType)Entity;

            entity.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            if (ImageFileUpload.HasFile)
            {
                var file = ImageFileUpload.PostedFile;
                if (IsFileValid(file))
                {
                    var imgBytes = CommonRoutines.GetBytesFromPostedFile(file);
                    var thumbnail = CommonRoutines.MakeThumb(imgBytes, 32, 32);
                    entity.Image = thumbnail;
                    BTSession.Image = thumbnail;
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
                entity.Image = BTSession.Image;
            }

            entity.IsActive = IsActiveCheckBox.Checked;
            // Saving always clears IsDeleted, whatever the stored value was.
            entity.IsDeleted = false;
            entity.ModifiedOn = DateTime.UtcNow;

            try
            {
                Global.IoC.Container.Resolve<ICompanyTypeService>().UpdateObject(entity);
                Entity = Global.IoC.Container.Resolve<ICompanyTypeService>().LoadByGuid(entity.RowGuid);
                ActionInfoBox.Text = Phrases.UpdateSuccessful;
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException btex)
            {
                SetInfoBoxError(btex.Message);
            }
        }

        private void Save()
        {
            // A failed validator, such as NameValidator on an empty name, stops both save paths
            // silently here.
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
            // Leaves the page without saving; any unsaved form changes are dropped.
            Response.Redirect(BTHttpApplication.AppPaths.CompanyTypeList);
        }
    }
}
