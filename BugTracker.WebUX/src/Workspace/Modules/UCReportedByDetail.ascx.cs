/*
 * Edits one reported-by record, or creates one when the URL carries no id. On first load it fills
 * the company and user type lists, then either loads the record named by the id query parameter or
 * switches to adding mode. Submit saves through the reported-by service: it inserts when Entity is
 * null and updates otherwise. After saving, it reloads the stored row by its RowGuid into Entity,
 * so later submits update that row. MessageInfoBox shows whether the form is adding or editing;
 * ActionInfoBox shows the result of the last action.
 */
using System;
using Unity;
using BugTracker.BusinessEntities.Entities.ReportedBy;
using BugTracker.BusinessLogic.BTUser;
using BugTracker.BusinessLogic.Company;
using BugTracker.BusinessLogic.ReportedBy;
using BugTacker.Common;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.WebUX.WebCode;
using BugTracker.WebUX.Admin.Modules.AppCode;

namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCReportedByDetail : BTUserControlBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Reset to "Ready" on every request so an earlier success or error message does not
            // linger; a handler that runs later in the same request may overwrite it.
            ActionInfoBox.Text = "Ready";
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
            // The Submit and Return click handlers are attached on every request, postbacks
            // included, because handlers are not kept between requests.
            InitButtonPanel();
            if (!Page.IsPostBack)
            {
                // The lists must be bound before ValidateUrlParam, since BindData selects the
                // record's company and user type in them.
                BindDropDown();
                ValidateUrlParam();
            }
        }
        private void BindDropDown()
        {
            CompanyDropDown.DataSource = Global.IoC.Container.Resolve<ICompanyService>().Load();
            CompanyDropDown.DataBind();
            UserTypeDropDown.DataSource = Global.IoC.Container.Resolve<IUserTypeService>().Load();
            UserTypeDropDown.DataBind();
        }
        private void ValidateUrlParam()
        {
            string idStr = Request.QueryString["id"];
            if (!string.IsNullOrEmpty(idStr))
            {
                int id = 0;
                // A non-numeric or zero id leaves id at 0. Then nothing is loaded and, unlike a
                // missing id, the adding message is not shown either.
                int.TryParse(idStr, out id);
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
                ReportedBy entity = Global.IoC.Container.Resolve<IReportedByService>().LoadById(id);
                // When no record is found, Entity is not assigned here and the form stays blank.
                if (entity != null)
                {
                    Entity = entity;
                    // Fill stores text encoded, so it is decoded before it is shown for editing.
                    FirstNameTextBox.Text = CommonRoutines.Decode(entity.FirstName);
                    LastNameTextBox.Text = CommonRoutines.Decode(entity.LastName);
                    WorkPhoneTextBox.Text = CommonRoutines.Decode(entity.WorkPhone);
                    MobilePhoneTextBox.Text = CommonRoutines.Decode(entity.MobilePhone);
                    EmailTextBox.Text = CommonRoutines.Decode(entity.Email);
                    DetailTextBox.Text = CommonRoutines.Decode(entity.Detail);
                    CommonRoutines.DropDownSelectByValue(CompanyDropDown, entity.CompanyID);
                    CommonRoutines.DropDownSelectByValue(UserTypeDropDown, entity.UserTypeID);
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
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }
        // Copies the form into the entity; text is cut to the column sizes and encoded as the siblings do.
        private void Fill(ReportedBy entity)
        {
            entity.FirstName = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(FirstNameTextBox.Text, 50));
            entity.LastName = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(LastNameTextBox.Text, 50));
            entity.WorkPhone = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(WorkPhoneTextBox.Text, 50));
            entity.MobilePhone = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(MobilePhoneTextBox.Text, 50));
            entity.Email = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(EmailTextBox.Text, 50));
            entity.Detail = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(DetailTextBox.Text, 255));
            // The selected values must be numeric; an empty selection makes Convert.ToInt32 throw.
            entity.CompanyID = Convert.ToInt32(CompanyDropDown.SelectedValue);
            entity.UserTypeID = Convert.ToInt32(UserTypeDropDown.SelectedValue);
            entity.IsActive = IsActiveCheckBox.Checked;
            // Every save clears IsDeleted and stamps ModifiedOn in UTC.
            entity.IsDeleted = false;
            entity.ModifiedOn = DateTime.UtcNow;
        }
        private void SaveAdding()
        {
            ReportedBy entity = new ReportedBy();
            // The ID is not known before the insert, so this generated RowGuid is what loads the
            // inserted row back afterwards.
            Guid guid = Guid.NewGuid();
            entity.ReportedByID = 0;
            Fill(entity);
            entity.RowGuid = guid;
            entity.CreatedOn = DateTime.UtcNow;
            try
            {
                Global.IoC.Container.Resolve<IReportedByService>().InsertObject(entity);
                // Reloading into Entity makes the next Submit take the update path on this same
                // record.
                Entity = Global.IoC.Container.Resolve<IReportedByService>().LoadByGuid(guid);
                ActionInfoBox.Text = Resources.Phrases.InsertSuccessful;
                // Switches the form to editing mode, with the Update button text.
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException ex)
            {
                SetInfoBoxError(ex.Message);
            }
        }
        private void SaveEditing()
        {
            // Entity holds the record loaded earlier or reloaded after the last save. Fill
            // overwrites its editable fields in place, leaving ID, RowGuid and CreatedOn as they
            // are.
            ReportedBy entity = (ReportedBy)Entity;
            Fill(entity);
            try
            {
                Global.IoC.Container.Resolve<IReportedByService>().UpdateObject(entity);
                Entity = Global.IoC.Container.Resolve<IReportedByService>().LoadByGuid(entity.RowGuid);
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
            // Nothing is saved when any validator on the page fails.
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
        protected void SubmitButton_Click(object sender, EventArgs e)
        {
            Save();
        }
        protected void ReturnButton_Click(object sender, EventArgs e)
        {
            Response.Redirect(BTHttpApplication.AppPaths.ReportedByList);
        }
    }
}
