using System;

using BugTracker.BusinessEntities.Entities.Issue;
using BugTacker.Common;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.BusinessLogic.BTUser;
using BugTracker.BusinessLogic.Issue;
using BugTracker.WebUX.Admin.Modules.Shared;
using BugTracker.WebUX.WebCode;
using Unity;
using Resources;


namespace BugTracker.WebUX.Admin.Modules.Issue
{
	using InfoBox = global::BugTracker.InfoBox.InfoBox;

	public partial class UCIssueStatusTypeDetail : BugTracker.WebUX.Admin.Modules.AppCode.BTUserControlBase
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
		/// The action box is reset on every request, so a message set by a handler only lasts for
		/// that one response; the adding or editing message is set on the first request.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			ActionInfoBox.Text = "Ready";

			// The query string is only read on the first request; after that IsEdit and Key come
			// from the base control's saved state.
			if (!Page.IsPostBack)
			{
				SetInfoBoxAdding();
				ValidateUrlParam();
			}

			// Handlers are attached on every request, including postbacks, because event wiring is
			// not kept between requests.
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
				IssueStatusType data = Global.IoC.Container.Resolve<IIssueStatusTypeService>().LoadById(id);
				if (data != null)
				{
					Entity = data;
					NameTextBox.Text = CommonRoutines.Decode(data.Name);
					IsActiveCheckBox.Checked = data.IsActive;

					// The stored image goes into the session so the preview handler can serve it,
					// and so SaveEditing keeps it when no new file is uploaded.
					BTSession.Image = data.Image;
					// The fresh GUID in the query makes every preview URL unique, so the browser
					// cannot show a cached earlier image.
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
			// Submit and Return get the same attach-every-request treatment as Preview above.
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
			// True for any non-null image, including one left in the session by an earlier record.
			return BTSession.Image != null;
		}

		private bool IsFileLengthValid(System.Web.HttpPostedFile file)
		{
			// Rejects zero-length uploads; a file with a name but no content fails here.
			return file.ContentLength > 0;
		}

		private bool IsFileExtensionValid(System.Web.HttpPostedFile file)
		{
			return CommonRoutines.IsImageFileExtension(file);
		}

		private bool IsFileValid(System.Web.HttpPostedFile file)
		{
			// Length is checked first, so the extension check never runs on an empty file.
			return (IsFileLengthValid(file) && IsFileExtensionValid(file));
		}

		#endregion

		#region Button Events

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
				// The raw posted file is put in the session before validation, so even an invalid
				// upload replaces the earlier one there.
				SaveFileToSession(ImageFileUpload.PostedFile);
				//Validate the file
				if (IsFileValid(ImageFileUpload.PostedFile))
				{
					//Get the bytes from the file
					byte[] data = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);

					//Create the thumbnail, save it to the session and display it to the user
					byte[] thumbNail = CommonRoutines.MakeThumb(data, 32, 32);
					// The thumbnail is 32 by 32, the same size SaveAdding and SaveEditing produce.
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
			//instantiate a new IssueStatusType
			IssueStatusType data = new IssueStatusType();

			//Generate a GUID for the new record (used to reload it after saving)
			Guid guid = Guid.NewGuid();

			//Set the properties
			data.IssueStatusTypeID = 0;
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
				//Save the IssueStatusType to the database
				Global.IoC.Container.Resolve<IIssueStatusTypeService>().InsertObject(data);

				//Reload the IssueStatusType from the database
				this.Entity = Global.IoC.Container.Resolve<IIssueStatusTypeService>().LoadByGuid(guid);

				//Set the success messages
				this.ActionInfoBox.Text = Resources.Phrases.InsertSuccessful;
				this.ActionInfoBox.MessageType = InfoBox.MsgType.Notice;

				//Set the additional messages
				this.MessageInfoBox.Text = Resources.Phrases.EditingRecord;
				// After the insert the form acts as an edit of the new record, which is why the
				// message and the button text switch to updating.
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
			//Get the IssueStatusType being edited
			IssueStatusType data = (IssueStatusType)this.Entity;

			//Set the values
			data.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));

			// An upload replaces the image; otherwise the image in the session, put there by
			// BindData or an earlier save, is kept.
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
				// This relies on the session image still belonging to this record.
				data.Image = BTSession.Image;
			}

			data.IsActive = IsActiveCheckBox.Checked;
			data.IsDeleted = false;
			// CreatedOn and RowGuid are left as loaded, so the reload by RowGuid finds the same
			// row.
			data.ModifiedOn = DateTime.UtcNow;

			try
			{
				//Update the IssueStatusType in the database
				Global.IoC.Container.Resolve<IIssueStatusTypeService>().UpdateObject(data);

				//Reload the IssueStatusType from the database
				this.Entity = Global.IoC.Container.Resolve<IIssueStatusTypeService>().LoadByGuid(data.RowGuid);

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
			// Nothing is saved when the page validators fail, including the required name and file
			// validators.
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
			// Response.Redirect ends the current request, so nothing after it runs.
			Response.Redirect(BTHttpApplication.AppPaths.IssueStatusTypeList);
		}

		#endregion

	}
}
