/*
 * Creates or edits one issue resolution type: a name, an active flag and a 32 by 32 thumbnail made
 * from an uploaded image. On first load, an imageid query value that parses to a nonzero number
 * switches the control to edit mode and fills the form from the service; otherwise the control
 * stays in add mode. The thumbnail is carried between requests in BTSession.Image. The preview
 * image points at the session image handler with a fresh GUID, so every preview gets a URL not
 * used before. Preview builds a thumbnail without saving, Submit inserts or updates through the
 * service once the page validates, and Return redirects to the list page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using BugTracker.WebUX.WebCode;
using BugTacker.Common;
using Unity;
using BugTracker.BusinessLogic.Issue;
using BugTracker.WebUX.Admin.Modules.Shared;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX.Admin.Modules.Issue
{
	public class UCIssueResolutionTypeDetail : BugTracker.WebUX.Admin.Modules.AppCode.BTUserControlBase
	{
		protected BugTracker.InfoBox.InfoBox MessageInfoBox;
		protected BugTracker.InfoBox.InfoBox ActionInfoBox;
		protected Label NameLabel;
		protected TextBox NameTextBox;
		protected RequiredFieldValidator NameValidator;
		protected Label ActiveLabel;
		protected CheckBox IsActiveCheckBox;
		protected Label SelectLabel;
		protected FileUpload ImageFileUpload;
		protected RequiredFieldValidator ImageFileUploadValidator;
		protected UCButtonPanel ButtonPanel;
		protected Image PreviewImage;

		#region private bool IsFileSelected
		/// <summary>
		/// Kept in ViewState so it survives postbacks. It records that Preview produced a valid
		/// thumbnail and reads false when never set.
		/// </summary>
		private bool IsFileSelected
		{
			get
			{
				bool? val = (bool?)ViewState["IsFileSelected"];
				return (val.HasValue ? val.GetValueOrDefault() : false);
			}
			set
			{
				ViewState["IsFileSelected"] = value;
			}
		}
		#endregion
		
		#region protected void Page_Load()
		protected void Page_Load(object sender, EventArgs e)
		{
			// Reset on every request so an earlier message does not linger. Button handlers run
			// later in the request and overwrite it.
			this.ActionInfoBox.Text = "Ready";

			if (!this.Page.IsPostBack)
			{
				SetInfoBoxAdding();
				// Runs after SetInfoBoxAdding so that, for a valid key, the updating message
				// replaces the adding one.
				ValidateUrlParam();				
			}
			// Runs on every request because the button handlers must be attached again each time.
			// On first load ValidateUrlParam has already set IsEdit, so the Submit caption matches
			// the mode.
			InitButtonPanel();
		}
		#endregion

		#region private void ValidateUrlParam()
		private void ValidateUrlParam()
		{
			string queryParamImageId = Request.QueryString["imageid"];
			if (!string.IsNullOrEmpty(queryParamImageId))
			{
				int imageId = 0;
				// A value that fails to parse leaves imageId at 0. For example, imageid=abc is
				// treated like no key, and the control stays in add mode.
				int.TryParse(queryParamImageId, out imageId);

				if (imageId != 0)
				{
					// Save reads IsEdit to choose between update and insert.
					this.Key = imageId;
					this.IsEdit = true;
					SetInfoBoxUpdating();
					BindData(imageId);
				}
			}
		}
		#endregion

		#region private void BindData(int id)
		private void BindData(int id)
		{
			try
			{
				BugTracker.BusinessEntities.Entities.Issue.IssueResolutionType e =
					Global.IoC.Container.Resolve<IIssueResolutionTypeService>().LoadById(id);
				// When LoadById returns null the form stays empty while IsEdit is already true.
				// Entity is not assigned here, and Save calls SaveEditing only when Entity is not
				// null.
				if (e != null)
				{
					this.Entity = e; //save the entity for further use

					// The name is encoded when saved, so it is decoded for display.
					this.NameTextBox.Text = CommonRoutines.Decode(e.Name);
					this.IsActiveCheckBox.Checked = e.IsActive;
					// The stored thumbnail goes into the session so the preview handler can show
					// it and SaveEditing can keep it when no new file is posted.
					BTSession.Image = e.Image;
					this.PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d="
						+ Guid.NewGuid().ToString("D");
				}
			}
			catch (BugTrackerException be)
			{
				// Only BugTrackerException is shown to the user. Other exceptions propagate.
				SetInfoBoxError(be.Message);
			}
		}
		#endregion

		#region private void InitButtonPanel()
		private void InitButtonPanel()
		{
			this.ButtonPanel.PrepareResources();
			this.ButtonPanel.Preview.Visible = true;
			this.ButtonPanel.Submit.Visible = true;
			this.ButtonPanel.Return.Visible = true;

			// Subscriptions do not carry over between requests, so they are made on each one.
			this.ButtonPanel.Preview.Click += new EventHandler(PreviewButton_Click);
			this.ButtonPanel.Submit.Click += new EventHandler(SubmitButton_Click);
			this.ButtonPanel.Return.Click += new EventHandler(ReturnButton_Click);

			// SaveAdding switches this caption to Update itself after a successful insert.
			if (this.IsEdit) this.ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
			else this.ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
		}
		#endregion

		#region private void SetInfoBoxFileInvalid()
		private void SetInfoBoxFileInvalid()
		{
			this.ActionInfoBox.Visible = true;
			this.ActionInfoBox.Text = Resources.Phrases.FileIsInvalid;
			this.ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Information;
		}
		#endregion

		#region private void SetInfoBoxNoFileSelected()
		private void SetInfoBoxNoFileSelected()
		{
			this.ActionInfoBox.Visible = true;
			this.ActionInfoBox.Text = Resources.Phrases.NoFileSelected;
			this.ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Information;
		}
		#endregion

		#region private void SetInfoBoxFileHasInvalidLength()
		private void SetInfoBoxFileHasInvalidLength()
		{
			this.ActionInfoBox.Visible = true;
			this.ActionInfoBox.Text = Resources.Phrases.IncorrectFileLength;
			this.ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Information;
		}
		#endregion

		#region private void SetInfoBoxFileHasIncorrectFormat()
		private void SetInfoBoxFileHasIncorrectFormat()
		{
			this.ActionInfoBox.Visible = true;
			this.ActionInfoBox.Text = Resources.Phrases.IncorrectFileFormat;
			this.ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Information;
		}
		#endregion

		#region private void SetInfoBoxAdding()
		private void SetInfoBoxAdding()
		{
			this.MessageInfoBox.Visible = true;
			this.MessageInfoBox.Text = Resources.Phrases.AddingRecord;
			this.MessageInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
		}
		#endregion

		#region private void SetInfoBoxUpdating()
		private void SetInfoBoxUpdating()
		{
			this.MessageInfoBox.Visible = true;
			this.MessageInfoBox.Text = Resources.Phrases.EditingRecord;
			this.MessageInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
		}
		#endregion

		#region private void SetInfoBoxError(string message)
		private void SetInfoBoxError(string message)
		{
			this.ActionInfoBox.Visible = true;
			this.ActionInfoBox.Text = message;
			this.ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Error;
		}
		#endregion

		#region private bool SessionHasFile()
		private bool SessionHasFile()
		{
			return BTSession.Image != null;
		}
		#endregion

		#region private bool IsFileLengthValid()
		private bool IsFileLengthValid(HttpPostedFile file)
		{
			// A zero-length upload is rejected.
			return file.ContentLength > 0;
		}
		#endregion

		#region private bool IsFileExtensionValid()
		private bool IsFileExtensionValid(HttpPostedFile file)
		{
			return CommonRoutines.IsImageFileExtension(file);
		}
		#endregion

		#region private bool IsFileValid()
		private bool IsFileValid(HttpPostedFile file)
		{
			// Both checks must pass, and the length is checked first.
			return (IsFileLengthValid(file) && IsFileExtensionValid(file));
		}
		#endregion

		#region private void SaveFileToSession(HttpPostedFile file)
		private void SaveFileToSession(HttpPostedFile file)
		{
			// Called before validation in ViewImage, so even a rejected file is stored here.
			BTSession.PostedFile = file;
		}
		#endregion

		#region private void ViewImage()
		private void ViewImage()
		{
			if (ImageFileUpload.HasFile)
			{
				SaveFileToSession(ImageFileUpload.PostedFile);

				if (IsFileValid(ImageFileUpload.PostedFile))
				{
					byte[] buffer = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
					// Only the 32 by 32 thumbnail is kept in the session, not the original bytes.
					byte[] thumbnail = CommonRoutines.MakeThumb(buffer, 32, 32);
					BTSession.Image = thumbnail;

					// A new GUID makes each preview URL differ from the last one.
					this.PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d="
						+ Guid.NewGuid().ToString("D");
					// Set only after a valid preview. SaveAdding then uses the session thumbnail
					// when the Submit carries no file.
					IsFileSelected = true;
				}
				else
				{
					SetInfoBoxFileInvalid();
				}
			}
			else
			{
				// A Preview with no file leaves the earlier thumbnail and IsFileSelected as they
				// were.
				SetInfoBoxNoFileSelected();
			}
		}
		#endregion

		#region private void SaveAdding()
		private void SaveAdding()
		{
			BugTracker.BusinessEntities.Entities.Issue.IssueResolutionType e =
				new BugTracker.BusinessEntities.Entities.Issue.IssueResolutionType();

			// The ID is sent as 0, so after the insert the new row is read back by this GUID.
			Guid rowGuid = Guid.NewGuid();

			e.IssueResolutionTypeID = 0;
			// The text goes through EnsureMaxLength with a limit of 50 before it is encoded;
			// BindData decodes it again for display.
			e.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(this.NameTextBox.Text, 50));

			#region image
			// A file posted with this Submit takes priority over a previewed thumbnail.
			if (IsFileSelected && !ImageFileUpload.HasFile)
			{
				//use the file saved in the Session
				e.Image = BTSession.Image;
			}
			else
			{
				// With no previewed thumbnail, a valid file must come with this Submit; otherwise
				// a message is shown and nothing is inserted.
				if (ImageFileUpload.HasFile)
				{
					if (IsFileValid(ImageFileUpload.PostedFile))
					{
						byte[] buffer = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
						byte[] thumbnail = CommonRoutines.MakeThumb(buffer, 32, 32);

						e.Image = thumbnail;
						// The session copy is refreshed so the preview matches what was saved.
						BTSession.Image = thumbnail;
						this.PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d="
							+ Guid.NewGuid().ToString("D");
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
			#endregion

			e.IsActive = this.IsActiveCheckBox.Checked;
			e.IsDeleted = false;
			e.RowGuid = rowGuid;
			// Both timestamps are taken in UTC.
			e.CreatedOn = DateTime.UtcNow;
			e.ModifiedOn = DateTime.UtcNow;

			#region data service
			try
			{
				Global.IoC.Container.Resolve<IIssueResolutionTypeService>().InsertObject(e);
				// Entity is set from the stored row, so later Submits in this control update that
				// record instead of inserting again.
				this.Entity = Global.IoC.Container.Resolve<IIssueResolutionTypeService>().LoadByGuid(rowGuid);
				
				this.ActionInfoBox.Text = Resources.Phrases.InsertSuccessful;
				this.ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
				this.MessageInfoBox.Text = Resources.Phrases.EditingRecord;
				this.MessageInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Warning;
				// After a successful insert the control edits the new record.
				this.ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
				this.IsEdit = true;
			}

			catch (BugTrackerException be)
			{
				// On failure IsEdit stays false, so the next Submit tries to insert again.
				SetInfoBoxError(be.Message);
			}
			#endregion
		}
		#endregion

		#region private void SaveEditing()
		private void SaveEditing()
		{
			// Works on the entity cached by BindData or by an earlier save, so fields not set
			// here, such as RowGuid and CreatedOn, keep their loaded values.
			BugTracker.BusinessEntities.Entities.Issue.IssueResolutionType e =
				(BugTracker.BusinessEntities.Entities.Issue.IssueResolutionType)this.Entity;

			e.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(this.NameTextBox.Text, 50));
			
			#region Image
			// As in SaveAdding, an invalid file shows a message and nothing is saved.
			if (ImageFileUpload.HasFile)
			{
				if (IsFileValid(ImageFileUpload.PostedFile))
				{
					byte[] buffer = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
					byte[] thumbnail = CommonRoutines.MakeThumb(buffer, 32, 32);

					e.Image = thumbnail;
					BTSession.Image = thumbnail;

					this.PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d="
						+ Guid.NewGuid().ToString("D");
				}
				else
				{
					SetInfoBoxFileInvalid();
					return;
				}
			}
			else
			{
				// BTSession.Image holds the thumbnail loaded by BindData or made by a later
				// Preview, so a previewed image is saved even when this post has no file.
				e.Image = BTSession.Image; //leave the previous image
			}
			#endregion

			e.IsActive = this.IsActiveCheckBox.Checked;
			e.IsDeleted = false;
			e.ModifiedOn = DateTime.UtcNow;

			#region data service
			try
			{
				Global.IoC.Container.Resolve<IIssueResolutionTypeService>().UpdateObject(e);
				// The record is reloaded by its unchanged RowGuid so Entity reflects what was
				// stored.
				this.Entity = Global.IoC.Container.Resolve<IIssueResolutionTypeService>().LoadByGuid(e.RowGuid);
				this.ActionInfoBox.Text = Resources.Phrases.UpdateSuccessful;
				this.ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
			}
			catch (BugTrackerException be)
			{
				SetInfoBoxError(be.Message);
			}
			#endregion
		}
		#endregion

		#region private void Save()
		private void Save()
		{
			// When validation fails nothing is saved, and the validators report the problem.
			if(this.Page.IsValid)
			{
				if (!this.IsEdit)
				{
					SaveAdding();
				}
				else 
				{
					// In edit mode with no loaded entity, for example a key that matched no
					// record, Submit does nothing.
					if (this.Entity != null)
					{
						SaveEditing();
					}				
				}
			}
		}
		#endregion

		#region protected void PreviewButton_Click(object sender, EventArgs e)
		protected void PreviewButton_Click(object sender, EventArgs e)
		{
			ViewImage();
		}
		#endregion

		#region protected void SubmitButton_Click(object sender, EventArgs e)
		protected void SubmitButton_Click(object sender, EventArgs e)
		{
			Save();
		}
		#endregion

		#region protected void ReturnButton_Click(object sender, EventArgs e)
		protected void ReturnButton_Click(object sender, EventArgs e)
		{
			// The redirect ends the response, and any unsaved input is left behind.
			Response.Redirect(BTHttpApplication.AppPaths.IssueResolutionTypeList);
		}
		#endregion
	}
}
