/*
 * Add/edit form for one work log entry, following the same flow as the project detail form. On
 * first load it fills the issue drop-down and reads "id" from the query string: a nonzero id loads
 * the entry for editing, and no parameter means adding. Save inserts when Entity is null and
 * updates otherwise. Both paths convert the date and hours text with CommonRoutines helpers and
 * stamp UserId with the current user. Each save reloads the row by RowGuid into Entity.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Unity;

using BugTracker.BusinessEntities.Entities.WorkLog;
using BugTracker.BusinessLogic.Issue;
using BugTracker.BusinessLogic.WorkLog;
using BugTacker.Common;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.WebUX.WebCode;
using BugTracker.WebUX.Admin.Modules.AppCode;

namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCWorkLogDetail : BTUserControlBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Set before the click handlers run, so each postback starts from "Ready" unless a
            // save sets another message.
            ActionInfoBox.Text = "Ready";
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;

            // Repeated on every request so the Submit and Return click handlers are attached
            // before postback events fire.
            InitButtonPanel();

            if (!Page.IsPostBack)
            {
                // The issue list must be bound before ValidateUrlParam so BindData can select the
                // entry's issue.
                BindDropDown();
                ValidateUrlParam();
            }
        }
        private void BindDropDown()
        {
            IssueDropDown.DataSource = Global.IoC.Container.Resolve<IIssueService>().Load();
            IssueDropDown.DataBind();
        }
        private void ValidateUrlParam()
        {
            string idStr = Request.QueryString["id"];

            if (!string.IsNullOrEmpty(idStr))
            {
                int id = 0;
                // Non-numeric or "0" values leave id at 0, so no entry is loaded and no mode
                // message is set.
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
                WorkLog entity = Global.IoC.Container.Resolve<IWorkLogService>().LoadById(id);
                if (entity != null)
                {
                    Entity = entity;
                    // The issue is selected by IssueID in the list bound by BindDropDown.
                    CommonRoutines.DropDownSelectByValue(IssueDropDown, entity.IssueID);

                    // EntryDate and WorkHours are turned into text with ToString, which follows
                    // the server's current culture.
                    EntryDateTextBox.Text = CommonRoutines.Decode(entity.EntryDate.ToString());
                    DetailTextBox.Text = CommonRoutines.Decode(entity.Detail);
                    WorkHoursTextBox.Text = CommonRoutines.Decode(entity.WorkHours.ToString());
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

        private void SaveAdding()
        {
            WorkLog entity = new WorkLog();
            // The guid lets SaveAdding read the new entry back, since it is inserted with
            // WorkLogID 0.
            Guid guid = Guid.NewGuid();

            entity.WorkLogID = 0;
            entity.IssueID = Convert.ToInt32(IssueDropDown.SelectedValue);
            // Date and hours text go through CommonRoutines helpers, and the detail text is cut to
            // 255 characters before encoding.
            entity.EntryDate = CommonRoutines.EnsureDateTime(EntryDateTextBox.Text);
            entity.Detail = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(DetailTextBox.Text, 255));
            entity.WorkHours = CommonRoutines.EnsureDecimal(WorkHoursTextBox.Text);
            entity.IsActive = IsActiveCheckBox.Checked;
            entity.IsDeleted = false;
            entity.RowGuid = guid;
            entity.CreatedOn = DateTime.UtcNow;
            entity.ModifiedOn = DateTime.UtcNow;
            // GetUserId returns a string; Guid.Parse throws FormatException if it is not a GUID,
            // and this line is outside the try block.
            entity.UserId = Guid.Parse(BTSecurity.GetUserId());


            try
            {
                Global.IoC.Container.Resolve<IWorkLogService>().InsertObject(entity);

                Entity = Global.IoC.Container.Resolve<IWorkLogService>().LoadByGuid(guid);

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
            // The entry held in Entity is changed in place, keeping its ID, RowGuid and CreatedOn.
            WorkLog entity = (WorkLog)Entity;

            entity.IssueID = Convert.ToInt32(IssueDropDown.SelectedValue);
            entity.EntryDate = CommonRoutines.EnsureDateTime(EntryDateTextBox.Text);
            entity.Detail = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(DetailTextBox.Text, 255));
            entity.WorkHours = CommonRoutines.EnsureDecimal(WorkHoursTextBox.Text);
            entity.IsActive = IsActiveCheckBox.Checked;
            entity.IsDeleted = false;
            entity.ModifiedOn = DateTime.UtcNow;
            // UserId is overwritten on every update, so it holds whoever saved the entry last.
            entity.UserId = Guid.Parse(BTSecurity.GetUserId());

            try
            {
                Global.IoC.Container.Resolve<IWorkLogService>().UpdateObject(entity);

                // Reloading by the kept RowGuid refreshes Entity with the stored values.
                Entity = Global.IoC.Container.Resolve<IWorkLogService>().LoadByGuid(entity.RowGuid);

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
            // Save does nothing when a validator on the page fails.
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
            // Leaves for the work log list without saving.
            Response.Redirect(BTHttpApplication.AppPaths.WorkLogList);
        }

    }
}
