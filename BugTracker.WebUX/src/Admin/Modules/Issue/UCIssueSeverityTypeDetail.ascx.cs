/*
 * Lets an admin add or edit an issue severity type, which has a name, an active flag and a 32 by
 * 32 thumbnail image. On the first GET, a nonzero imageid in the query string loads that record,
 * puts the control in edit mode and copies its image into BTSession.Image. The preview button
 * turns an uploaded file into a thumbnail, stores it in BTSession.Image and shows it through the
 * session image handler. Submit then inserts or updates the record through
 * IIssueSeverityTypeService. After a successful insert the control switches to edit mode, so a
 * later submit updates that same record.
 */
using System;
using System.Web;
using Unity;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic.Issue;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.WebUX.WebCode;
using BugTacker.Common;

namespace BugTracker.WebUX.Admin.Modules.Issue
{
  
  public partial class UCIssueSeverityTypeDetail : Admin.Modules.AppCode.BTUserControlBase
  {

    /// <summary>
    /// Survives postbacks in view state; true only after a valid preview stored a thumbnail in the
    /// session, and SaveAdding then reuses that thumbnail when no new file is posted.
    /// </summary>
    private bool IsFileSelected
    {
      get
      {
        // A missing entry, as on the first request, reads as false instead of failing the cast.
        return ViewState["IsFileSelected"] == null ? false : (bool)ViewState["IsFileSelected"];
      }
      set
      {
        ViewState["IsFileSelected"] = value;
      }
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {

      // Page_Load runs on every request, so the action message is reset each time; the adding
      // message is set on the first GET only and the edit and save paths overwrite it.
      ActionInfoBox.Text = "Ready";
      if (!Page.IsPostBack)
      {
        SetInfoBoxAdding();
        // This runs after SetInfoBoxAdding, so a valid id replaces the adding message with the
        // editing one.
        ValidateUrlParam();
       
      }
      // This is called on every request, postbacks included, because Click handlers attached in
      // code are not kept between requests and must be wired before button events are raised.
      InitButtonPanel();
      
    }
    //--------------------------validation
    private void ValidateUrlParam()
    {
      string imageid = Request.QueryString["imageid"];
      if (!string.IsNullOrEmpty(imageid))
      {
        int id = 0;
        // TryParse leaves id at 0 for text that is not a number, so values such as "abc" or "0"
        // keep the page in add mode.
        int.TryParse(imageid, out id);
        if (id != 0)
        {
            // If loading then fails, IsEdit stays true while Entity stays unset, and Save then
            // does nothing because it checks Entity first.
            Key = id;
            IsEdit = true;
            SetInfoBoxUpdating();
            BindData(id);
          
        }
        
      }
    }
    //-----------------------------data
    private void BindData(int id)
    {
      try
      {
        // A null result leaves the form empty and shows no message.
        IssueSeverityType severityType = Global.IoC.Container.
          Resolve<IIssueSeverityTypeService>().LoadById(id);
        if (severityType != null)
        {
          //-----------------------set the session entity
          this.Entity = severityType;
          // Names are saved encoded by SaveAdding and SaveEditing, so they are decoded here for
          // display.
          this.NameTextBox.Text = CommonRoutines.Decode(severityType.Name);
          IsActiveCheckBox.Checked = severityType.IsActive;
          // Keeping the stored image in the session lets SaveEditing keep it when no new file is
          // posted, and lets the handler serve the preview.
          BTSession.Image = severityType.Image;
          // The new GUID in the d parameter makes each preview URL unique, so the browser fetches
          // the image again instead of reusing a cached copy.
          PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");
        }
        
      }
      catch (BugTrackerException ex)
      {
        SetInfoBoxError(ex.Message);
        

      }
      

    }

    //========-Controller Buttonpanel
    private void InitButtonPanel()
    {
      ButtonPanel.PrepareResources();
      ButtonPanel.Preview.Visible = true;
      ButtonPanel.Submit.Visible = true;
      ButtonPanel.Return.Visible = true;

      ButtonPanel.Preview.Click += PreviewButton_Click;
      ButtonPanel.Submit.Click += SubmitButton_Click;
      ButtonPanel.Return.Click += ReturnButton_Click;
      // This reads IsEdit before any click handler runs, so SaveAdding sets the Update text itself
      // in the same request in which it switches modes.
      if (IsEdit)
        ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
      else
        ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
    }

    //=======Boundary-MessagePanel-Set information
    void SetInfoBoxFileInvalid()
    {
      ActionInfoBox.Visible = true;
      ActionInfoBox.Text = Resources.Phrases.FileIsInvalid;
      ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
    }
    void SetInfoBoxNoFileSelected()
    {
      ActionInfoBox.Visible = true;
      ActionInfoBox.Text= Resources.Phrases.NoFileSelected;
      ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
    }
    void SetInfoBoxFileHasInvalidLength()
    {
      ActionInfoBox.Visible = true;
      ActionInfoBox.Text = Resources.Phrases.IncorrectFileLength;
      ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
    }
    void SetInfoBoxFileHasIncorrectFormat()
    {
      ActionInfoBox.Visible = true;
      ActionInfoBox.Text = Resources.Phrases.IncorrectFileFormat;
      ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
    }
    /// <summary>
    /// Adding and editing notes go to MessageInfoBox, which shows the mode; warnings and errors go
    /// to ActionInfoBox, which reports the last action.
    /// </summary>
    void SetInfoBoxAdding()
    {
      MessageInfoBox.Visible = true;
      MessageInfoBox.Text = Resources.Phrases.AddingRecord;
      MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;

    }
    void SetInfoBoxUpdating()
    {
      MessageInfoBox.Visible = true;
      MessageInfoBox.Text =  Resources.Phrases.EditingRecord;
      MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;

    }    
    void SetInfoBoxError(string message)
    {
      ActionInfoBox.Visible = true;
      ActionInfoBox.Text= message;
      ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
    }

    //==================Boundary-FileManagement
    bool SessionHasFile() {
      return BTSession.Image != null;
    }
    bool IsFileLengthValid(System.Web.HttpPostedFile file) {
      return file.ContentLength > 0;
    }
    bool IsFileExtensionValid(System.Web.HttpPostedFile file) {
      return CommonRoutines.IsImageFileExtension(file);
      
    }
    bool IsFileValid(System.Web.HttpPostedFile file) {

      // The length is checked first, and && skips the extension check for an empty file.
      return IsFileLengthValid(file) && IsFileExtensionValid(file);
    }
    void SaveFileToSession(System.Web.HttpPostedFile file) {
      BTSession.PostedFile = file;
    }
    //===========Bound-Business action routines
    private void ViewImage() {

      if (ImageFileUpload.HasFile)
      {
        // The posted file goes into the session before validation, so an invalid file is stored
        // there too.
        SaveFileToSession(ImageFileUpload.PostedFile);
        if (IsFileValid(ImageFileUpload.PostedFile))
        {
            //get byte[] from postedfile
            var imageByteArray=CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
            //make thumbnail
            var imageThumb = CommonRoutines.MakeThumb(imageByteArray, 32, 32);
            //save thumb to session
            BTSession.Image = imageThumb;
            // This is the same handler URL as in BindData; only the GUID changes.
            PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler+"?d="+Guid.NewGuid().ToString("D");
            //set the IsFileSelected flag
            IsFileSelected = true;
  

        }
        else {
          //----------------File is invalid
          SetInfoBoxFileInvalid();
          
        }
      }
      else {
        //-----no file selected
        SetInfoBoxNoFileSelected();
      }

    }
    //==================Bound- BusinessLogic service calls
    void SaveAdding()  {
        // Builds a new entity from the form. Its image comes from a previewed thumbnail in the
        // session or from a file posted with this submit; if there is neither, it warns and stops.
        var severityType = new IssueSeverityType();
        // The GUID is kept so the new row can be loaded back after the insert, since the ID sent
        // is 0.
        var rowGuid = Guid.NewGuid();


        severityType.IssueSeverityTypeID = 0;
        // The text is cut to at most 50 characters and then encoded; BindData decodes it again.
        severityType.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
        // A preview is used only if no file is posted with this submit. For example, if a.png is
        // previewed and b.png is chosen before submitting, b.png's thumbnail is saved.
        if (IsFileSelected && !ImageFileUpload.HasFile)
        { //-----user has clicked view and image is in preview image
          //-----so just use the session image
          severityType.Image = BTSession.Image;

        }
        else {
          //-----user has used file dialogue but not viewed this photo
          //-----so load image from file and check its valid

          if (ImageFileUpload.HasFile)
          {
            // This file has not gone through ViewImage, so it is validated here.
            if (IsFileValid(ImageFileUpload.PostedFile))
            {
                //-----copy thumbnail
                var imageByteArray = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
                var thumb=CommonRoutines.MakeThumb(imageByteArray, 32, 32);
                severityType.Image = thumb;
                // The thumbnail is also put in the session and shown, so the preview matches what
                // was saved.
                BTSession.Image = thumb;
                PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");

            }
            else {
              SetInfoBoxFileInvalid();
              return;
            }
          }
          else {
              SetInfoBoxNoFileSelected();
            //-----could not save the image selected so ask user to try again
              return;
          }

        }


        severityType.IsActive = IsActiveCheckBox.Checked;
        severityType.IsDeleted = false;
        severityType.RowGuid = rowGuid;
        severityType.CreatedOn = DateTime.UtcNow;
        severityType.ModifiedOn = DateTime.UtcNow;
        
        
        try
        {
          // If the insert or the reload throws, only the message is shown and the control stays in
          // add mode.
          Global.IoC.Container.Resolve<IIssueSeverityTypeService>().InsertObject(severityType);
          // Reloading by the GUID gives Entity the stored row with the ID it was given, which
          // SaveEditing then edits.
          Entity = Global.IoC.Container.Resolve<IIssueSeverityTypeService>().LoadByGuid(rowGuid);
          ActionInfoBox.Text = Resources.Phrases.InsertSuccessful;
          ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;
          MessageInfoBox.Text = Resources.Phrases.EditingRecord;
          MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Normal;
          ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
          // From here on, a submit goes to SaveEditing for this record instead of inserting a
          // copy.
          IsEdit = true;

        }
        catch (BugTrackerException ex)
        {

          SetInfoBoxError(ex.Message);

        }
    }
    void SaveEditing()
    {
      // Edits the entity loaded by BindData or by the last save, so RowGuid and CreatedOn keep
      // their loaded values.
      IssueSeverityType severityType = (IssueSeverityType)Entity;
      severityType.Name=CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
      if (ImageFileUpload.HasFile)
      {
        if (IsFileValid(ImageFileUpload.PostedFile))
        {
            //-----copy thumbnail
            var imageByteArray = CommonRoutines.GetBytesFromPostedFile(ImageFileUpload.PostedFile);
            var thumb = CommonRoutines.MakeThumb(imageByteArray, 32, 32);
            severityType.Image = thumb;
            BTSession.Image = thumb;
            PreviewImage.ImageUrl = BTHttpApplication.AppPaths.FetchSessionImageHandler + "?d=" + Guid.NewGuid().ToString("D");
        }
        else {
          // An invalid upload only warns, and nothing is updated.
          SetInfoBoxFileInvalid();
          return;
          
        }
      }
      else {//if there is no file then the session has the correct source
        severityType.Image = BTSession.Image;
      }



      severityType.IsActive = IsActiveCheckBox.Checked;
      severityType.IsDeleted = false;
      severityType.ModifiedOn = DateTime.UtcNow;

      try
      {
        Global.IoC.Container.Resolve<IIssueSeverityTypeService>().UpdateObject(severityType);
        // The loaded entity's RowGuid finds the row again after the update, refreshing Entity for
        // the next save.
        Entity = Global.IoC.Container.Resolve<IIssueSeverityTypeService>().LoadByGuid(severityType.RowGuid);
        ActionInfoBox.Text = Resources.Phrases.UpdateSuccessful;
        ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;

      }
      catch (BugTrackerException ex)
      {
        SetInfoBoxError(ex.Message);
      }
    }
    

    private void Save()
    {
        // Nothing is saved unless the page's validators passed.
        if (Page.IsValid)
        {
            if (!IsEdit)
            {
                SaveAdding();
            }
            else
            {
                // In edit mode with no loaded entity, as after a failed BindData, submit does
                // nothing and shows no message.
                if (this.Entity != null)
                {
                    SaveEditing();
                }
            }
        }
    }
    //==========Boundary Events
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
      // Leaves the page without saving anything.
      Response.Redirect(BTHttpApplication.AppPaths.IssueSeverityTypeList);
    }

  }
}
