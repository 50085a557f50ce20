using System;

using BugTacker.Common;
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.BusinessLogic.BTUser;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.WebUX.Admin.Modules.Shared;
using BugTracker.WebUX.WebCode;
using Unity;
using Resources;

namespace BugTracker.WebUX.Admin.Modules.User
{
	using InfoBox = global::BugTracker.InfoBox.InfoBox;

	public partial class UCUserTypeDetail : BugTracker.WebUX.Admin.Modules.AppCode.BTUserControlBase
	{

		/// <summary>
		/// Kept in ViewState so a successful preview on one postback is still known when Save runs
		/// on a later postback; a missing entry reads as false.
		/// </summary>
		private bool IsFileSelected
		{
			get
			{
				bool? value = (bool?)ViewState["IsFileSelected"];
				if (value != null)
					return (bool)value;
				else
					return false;
			}
			set
			{
				ViewState["IsFileSelected"] = value;
			}
		}

		/// <summary>
		/// The info boxes are reset on every request (to adding unless editing), so any message set by a
		/// handler only lasts for that one response.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			ActionInfoBox.Text = "Ready";
			if (!this.IsEdit) SetInfoBoxAdding();

			// The query string is only read on the first request; after that IsEdit and Key come
			// from the base control's saved state.
			if (!Page.IsPostBack)
			{
				ValidateUrlParam();
			}

			// Handlers are attached on every request, because event wiring is not kept between
			// requests.
			InitButtonPanel();
		}

		/// <summary>
		/// A missing, non-numeric or zero "imageid" leaves the control in adding mode, since
		/// TryParse yields 0 on failure.
		/// </summary>
		private void ValidateUrlParam()
		{
			string queryParamImageId = this.Request.QueryString["imageid"];
			if (!string.IsNullOrEmpty(queryParamImageId))
			{
				int imageId = 0;
				Int32.TryParse(queryParamImageId, out imageId);
				if (imageId != 0)
				{
					this.Key = imageId;
					this.IsEdit = true;
					SetInfoBoxUpdating();
					BindData(imageId);
				}
			}
		}

		private void BindData(int id)
		{
			try
			{
				//Get the record's details
				UserType data = Global.IoC.Container.Resolve<IUserTypeService>().LoadById(id);
				if (data != null)
				{
					Entity = data;
					NameTextBox.Text = CommonRoutines.Decode(data.Name);
					IsActiveCheckBox.Checked = data.IsActive;

					// The stored image goes into the session so the preview handler can serve it,
					// and so SaveEditing keeps it when no new file is uploaded.
					BTSession.Image = data.Image;
					// The fresh GUID makes every preview URL unique, so the browser cannot show a
					// cached earlier image.
					PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");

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

			ButtonPanel.Preview.Visible = true;
			ButtonPanel.Submit.Visible = true;
			ButtonPanel.Return.Visible = true;

			//Set the Click Event Delegates
			ButtonPanel.Preview.Click += new EventHandler(PreviewButton_Click);
			ButtonPanel.Submit.Click += new EventHandler(SubmitButton_Click);
			ButtonPanel.Return.Click += new EventHandler(ReturnButton_Click);

			//  Set the Button Text (Adding vs. Edit)
			if (this.IsEdit)
				ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
			else
				ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
		}

		#region Sys Message Functions

		private void SetInfoBoxFileInvalid()
		{
			ActionInfoBox.Visible = true;
			ActionInfoBox.Text = Resources.Phrases.FileIsInvalid;
			ActionInfoBox.MessageType = InfoBox.MsgType.Info;
		}

		private void SetInfoBoxNoFileSelected()
		{
			ActionInfoBox.Visible = true;
			ActionInfoBox.Text = Resources.Phrases.NoFileSelected;
			ActionInfoBox.MessageType = InfoBox.MsgType.Info;
		}

		private void SetInfoBoxFileHasInvalidLength()
		{
			ActionInfoBox.Visible = true;
			ActionInfoBox.Text = Resources.Phrases.IncorrectFileLength;
			ActionInfoBox.MessageType = InfoBox.MsgType.Info;
		}

		private void SetInfoBoxFileHasIncorrectFormat()
		{
			ActionInfoBox.Visible = true;
			ActionInfoBox.Text = Resources.Phrases.IncorrectFileFormat;
			ActionInfoBox.MessageType = InfoBox.MsgType.Info;
		}

		private void SetInfoBoxAdding()
		{
			MessageInfoBox.Visible = true;
			MessageInfoBox.Text = Resources.Phrases.AddingRecord;
			MessageInfoBox.MessageType = InfoBox.MsgType.Notice;
		}

		private void SetInfoBoxUpdating()
		{
			MessageInfoBox.Visible = true;
			MessageInfoBox.Text = Resources.Phrases.EditingRecord;
			MessageInfoBox.MessageType = InfoBox.MsgType.Notice;
		}

		private void SetInfoBoxError(string message)
		{
			ActionInfoBox.Visible = true;
			ActionInfoBox.Text = message;
			ActionInfoBox.MessageType = InfoBox.MsgType.Error;
		}

		#endregion

		#region File Functions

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
			return (IsFileLengthValid(file) && IsFileExtensionValid(file));
		}

		#endregion

		#region Button Events

		/// <summary>
		/// The raw posted file is put in the session before validation, so even an invalid upload
		/// replaces the earlier one there.
		/// </summary>
		private void SaveFileToSession(System.Web.HttpPostedFile file)
		{
			BTSession.PostedFile = file;
		}

		/// <summary>
		/// Preview thumbnails the upload and flags it in ViewState so SaveAdding can reuse the
		/// session image without needing the file posted again.
		/// </summary>
		private void ViewImage()
		{
			if (ImageFileUpload.HasFile)
			{
				SaveFileToSession(ImageFileUpload.PostedFile);
				//Validate the file
				if (IsFileValid(ImageFileUpload.PostedFile))
				{
					//Get the bytes from the file
					byte[] data = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);

					//Create the thumbnail, save it to the session and display it to the user
					byte[] thumbNail = CommonRoutines.MakeThumb(data, 32, 32);
					BTSession.Image = thumbNail;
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
			//instantiate a new UserType
			UserType data = new UserType();

			//Generate a GUID for the new record (used to reload it after saving)
			Guid guid = Guid.NewGuid();

			//Set the properties
			data.UserTypeID = 0;
			// The name is cut to 50 characters before encoding, so the stored value can be longer
			// than 50 once encoded.
			data.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));

			//Determine if a previewed image was selected
			if (IsFileSelected && !ImageFileUpload.HasFile)
			{
				// A file posted with this submit wins over a previewed image.
				data.Image = BTSession.Image;
			}
			else
			{
				if (ImageFileUpload.HasFile)
				{
					//Validate the file
					if (IsFileValid(ImageFileUpload.PostedFile))
					{
						//Get the bytes from the file
						byte[] imageData = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);

						//Create the thumbnail and assign it to the record
						byte[] thumbNail = CommonRoutines.MakeThumb(imageData, 32, 32);
						// Without a preview, or with a new file, the file posted with this submit is
						// validated and used; an invalid or missing file stops the insert.
						data.Image = thumbNail;

						//Save the image to the session
						BTSession.Image = thumbNail;

						//Show image preview for the current image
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

			data.IsActive = IsActiveCheckBox.Checked;
			data.IsDeleted = false;
			// The record ID is 0 until the database assigns one, so this GUID is the only key
			// known here for reloading the new row.
			data.RowGuid = guid;
			data.CreatedOn = DateTime.UtcNow;
			data.ModifiedOn = DateTime.UtcNow;

			try
			{
				//Save the UserType to the database
				Global.IoC.Container.Resolve<IUserTypeService>().InsertObject(data);

				//Reload the UserType from the database
				this.Entity = Global.IoC.Container.Resolve<IUserTypeService>().LoadByGuid(guid);

				//Set the success messages
				this.ActionInfoBox.Text = Resources.Phrases.InsertSuccessful;
				this.ActionInfoBox.MessageType = InfoBox.MsgType.Notice;

				//Set the additional messages
				this.MessageInfoBox.Text = Resources.Phrases.EditingRecord;
				// After the insert the form acts as an edit of the new record, so the message and
				// the button text switch to updating.
				this.MessageInfoBox.MessageType = InfoBox.MsgType.Message;

				//Set the new button text
				ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
				this.IsEdit = true;
			}
			catch (BugTrackerException ex)
			{
				SetInfoBoxError(ex.Message);
			}
		}

		private void SaveEditing()
		{
			//Get the UserType being edited
			UserType data = (UserType)this.Entity;

			//Set the values
			data.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));

			// An upload replaces the image; otherwise the session image from BindData or an
			// earlier save is kept.
			if (ImageFileUpload.HasFile)
			{
				//Validate the file
				if (IsFileValid(ImageFileUpload.PostedFile))
				{
					//Get the bytes from the file
					byte[] imageData = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);

					//Create the thumbnail and assign it to the record
					byte[] thumbNail = CommonRoutines.MakeThumb(imageData, 32, 32);
					data.Image = thumbNail;

					//Save the image to the session
					BTSession.Image = thumbNail;

					//Show image preview for the current image
					PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");
				}
				else
				{
					// An invalid file only shows a message, and nothing is updated.
					SetInfoBoxFileInvalid();
					return;
				}
			}
			else
			{
				data.Image = BTSession.Image;
			}

			data.IsActive = IsActiveCheckBox.Checked;
			data.IsDeleted = false;
			// CreatedOn and RowGuid are left as loaded, so the reload by RowGuid finds the same
			// row.
			data.ModifiedOn = DateTime.UtcNow;

			try
			{
				//Update the UserType in the database
				Global.IoC.Container.Resolve<IUserTypeService>().UpdateObject(data);

				//Reload the UserType from the database
				this.Entity = Global.IoC.Container.Resolve<IUserTypeService>().LoadByGuid(data.RowGuid);

				//Set the success messages
				this.ActionInfoBox.Text = Resources.Phrases.UpdateSuccessful;
				this.ActionInfoBox.MessageType = InfoBox.MsgType.Notice;
			}
			catch (BugTrackerException ex)
			{
				SetInfoBoxError(ex.Message);
			}
		}

		private void Save()
		{
			if (Page.IsValid)
			{
				//Save a new entry
				if (!this.IsEdit)
				{
					SaveAdding();
				}
				else
				{
					// An edit with no loaded entity, such as an id that matched no record,
					// silently saves nothing.
					if (this.Entity != null)
					{
						SaveEditing();
					}
				}
			}
		}

		#endregion

		#region UI Events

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
			Response.Redirect(BTHttpApplication.AppPaths.UserTypeList);
		}

		#endregion

	}
}
