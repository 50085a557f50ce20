/*
 * A single form both creates and edits an issue. On the first request it fills every lookup
 * drop-down list and then reads the "issueid" query value. A non-zero id loads that issue into the
 * fields and keeps it as Entity; no value puts the form in adding mode. Submit goes through Save,
 * which inserts when Entity is null and updates otherwise. After each save, Entity is reloaded by
 * RowGuid, so any further submit updates the same record. Return leaves for the issue list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Unity;
using BugTacker.Common;
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.BusinessLogic.BTUser;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic.Issue;
using BugTracker.BusinessEntities.Entities.Project;
using BugTracker.BusinessLogic.Project;
using BugTracker.BusinessEntities.Entities.ReportedBy;
using BugTracker.BusinessLogic.ReportedBy;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.WebUX.Shared;
using BugTracker.WebUX.WebCode;

namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCIssueDetail : Admin.Modules.AppCode.BTUserControlBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Initialize the information box
            ActionInfoBox.Text = "Ready";
            // ActionInfoBox is reset on every request, so a message from an earlier postback does
            // not linger. The save handlers run after Load and can overwrite it.
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
            
            // Initialize button panel
            InitButtonPanel();

            // Populate dropdown lists
            if (!Page.IsPostBack)
            {
                // Lists are bound only on the first request; on postbacks their items and
                // selections come back from view state. Binding must come before ValidateUrlParam,
                // because BindData selects values that must already be in the lists.
                BindDropDown();
                // Determine whether to add new or edit existing record
                ValidateUrlParam();
            }
        }

        #region Methods
        /// <summary>
        /// Populate the drop down lists
        /// </summary>
        private void BindDropDown()
        {
            // CategoryDropDown
            CategoryDropDown.DataSource = Global.IoC.Container.Resolve<ICategoryService>().Load();
            CategoryDropDown.DataBind();
            // IssueTypeDropDown
            IssueTypeDropDown.DataSource = Global.IoC.Container.Resolve<IIssueTypeService>().Load();
            IssueTypeDropDown.DataBind();
            // IssuePriorityTypeDropDown
            IssuePriorityTypeDropDown.DataSource = Global.IoC.Container.Resolve<IIssuePriorityTypeService>().Load();
            IssuePriorityTypeDropDown.DataBind();
            // IssueStatusDropDown
            IssueStatusDropDown.DataSource = Global.IoC.Container.Resolve<IIssueStatusTypeService>().Load();
            IssueStatusDropDown.DataBind();
            // IssueAssigneeDropDown
            IList<User> assigneelist = new List<User>();
            // Users are turned into User items whose text is "FirstName LastName", so the assignee
            // list shows full names but keeps the BTUserID as the value.
            IList<BTUser> btuserlist = Global.IoC.Container.Resolve<IBTUserService>().Load();
            foreach (BTUser btuser in btuserlist)
            {
                assigneelist.Add(new User(btuser.BTUserID, btuser.FirstName + " " + btuser.LastName));
            }
            IssueAssigneeDropDown.DataSource = assigneelist;
            IssueAssigneeDropDown.DataBind();
            // ProjectDropDown
            ProjectDropDown.DataSource = Global.IoC.Container.Resolve<IProjectService>().Load();
            ProjectDropDown.DataBind();
            // IssueSeverityTypeDropDown
            IssueSeverityTypeDropDown.DataSource = Global.IoC.Container.Resolve<IIssueSeverityTypeService>().Load();
            IssueSeverityTypeDropDown.DataBind();
            // IssueResolutionTypeDropDown
            IssueResolutionTypeDropDown.DataSource = Global.IoC.Container.Resolve<IIssueResolutionTypeService>().Load();
            IssueResolutionTypeDropDown.DataBind();
            // ReproducedDropDown
            ReproducedDropDown.DataSource = Global.IoC.Container.Resolve<IReproducedService>().Load();
            ReproducedDropDown.DataBind();
            // ReportedByDropDown
            IList<Reportee> reporteelist = new List<Reportee>();
            // The same pattern as the assignee list: reportees become Reportee items with the
            // ReportedByID and the full name.
            IList<ReportedBy> reportedlist = Global.IoC.Container.Resolve<IReportedByService>().Load();
            foreach (ReportedBy reportedby in reportedlist)
            {
                reporteelist.Add(new Reportee(reportedby.ReportedByID, reportedby.FirstName + " " + reportedby.LastName));
            }
            ReportedByDropDown.DataSource = reporteelist;
            ReportedByDropDown.DataBind();
        }
        /// <summary>
        /// Determine the behavior whether to add a new record or edit an existing record
        /// </summary>
        private void ValidateUrlParam()
        {
            // No value or an empty value means adding. A value that does not parse, or parses to
            // 0, takes neither branch: TryParse leaves id at 0, no record is loaded, no mode
            // message is shown and Entity stays null.
            string idstr = Request.QueryString["issueid"];
            if (!String.IsNullOrEmpty(idstr))
            {
                int id = 0;
                Int32.TryParse(idstr, out id);
                if (0 != id) // editing the record
                {
                    // Save the id as ViewState key for future use
                    this.Key = id;
                    // Update existing record
                    BindData(id);
                }
            }
            else
            {
                // Adding new 
                SetInfoBoxAdding();
            }
        }
        /// <summary>
        /// Populate the UX control with values from the selected record
        /// </summary>
        /// <param name="id">The identifier of the selected record</param>
        private void BindData(int id)
        {
            try
            {
                // Only BugTrackerException is caught below; any other exception from loading or
                // binding propagates.
                Issue model = Global.IoC.Container.Resolve<IIssueService>().LoadById(id);
                // When no issue has this id, the fields stay blank and Entity stays null, so a
                // later submit inserts a new record.
                if (null != model)
                {
                    // Save the model as ViewState entity for future use
                    this.Entity = model;

                    CommonRoutines.DropDownSelectByValue(CategoryDropDown, model.CategoryID);
                    // Decode reverses the Encode that the save methods apply to text fields before
                    // storing them.
                    NameTextBox.Text = CommonRoutines.Decode(model.Name);
                    DescriptionTextBox.Text = CommonRoutines.Decode(model.Description);
                    CommonRoutines.DropDownSelectByValue(IssueTypeDropDown, model.IssueTypeID);
                    CommonRoutines.DropDownSelectByValue(IssuePriorityTypeDropDown, model.IssuePriorityTypeID);
                    CommonRoutines.DropDownSelectByValue(IssueStatusDropDown, model.IssueStatusTypeID);
                    CommonRoutines.DropDownSelectByValue(IssueAssigneeDropDown, model.IssueAssigneeID);
                    CommonRoutines.DropDownSelectByValue(ProjectDropDown, model.ProjectID);
                    CommonRoutines.DropDownSelectByValue(IssueSeverityTypeDropDown, model.IssueSeverityTypeID);
                    CommonRoutines.DropDownSelectByValue(IssueResolutionTypeDropDown, model.IssueResolutionTypeID);
                    CommonRoutines.DropDownSelectByValue(ReproducedDropDown, model.ReproducedID);
                    ReportedOnTextBox.Text = CommonRoutines.EnsureDateTime(model.ReportedOn).ToString(BTHttpApplication.Constants.DATETIME_FORMAT);
                    CommonRoutines.DropDownSelectByValue(ReportedByDropDown, model.ReportedByID);
                    // The resolved date is shown only when the record holds a real date. For an
                    // unresolved issue the text box stays empty.
                    if (null != model.ResolvedOn && DateTime.MinValue != model.ResolvedOn)
                    {
                        ResolvedOnTextBox.Text = CommonRoutines.EnsureDateTime(model.ResolvedOn).ToString(BTHttpApplication.Constants.DATETIME_FORMAT);
                    }
                    CommentTextBox.Text = CommonRoutines.Decode(model.Comments);
                    IsActiveCheckBox.Checked = model.IsActive;

                    // Update the status of the infobox
                    SetInfoBoxUpdating();
                }
            }
            catch (BugTrackerException ex)
            {
                // Update the status of the infobox
                SetInfoBoxError(ex.Message);
            }
        }
        /// <summary>
        /// Initialize the button panel UX control
        /// </summary>
        private void InitButtonPanel()
        {
            // Button setup runs on every request because the Click subscriptions below must be
            // renewed on each postback for the handlers to fire.
            ButtonPanel.PrepareResources();

            ButtonPanel.Submit.Visible = true;
            ButtonPanel.Return.Visible = true;
            // Wire up the event hanlder for the buttons
            ButtonPanel.Submit.Click += SubmitButton_Click;
            ButtonPanel.Return.Click += ReturnButton_Click;
        }
        /// <summary>
        /// Set UX controls ready for adding new record 
        /// </summary>
        private void SetInfoBoxAdding()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Resources.Phrases.AddingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Instruction;
            // The Save label goes with the null Entity state, in which Save routes to SaveAdding.
            ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
        }
        /// <summary>
        /// Set UX controls in edit mode
        /// </summary>
        private void SetInfoBoxUpdating()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Resources.Phrases.EditingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Instruction;
            // The Update label goes with a non-null Entity, in which Save routes to SaveEditing.
            ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
        }
        /// <summary>
        /// Set UX controls in error reporting mode
        /// </summary>
        /// <param name="message"></param>
        private void SetInfoBoxError(string message)
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }
        /// <summary>
        /// Save a new record
        /// </summary>
        private void SaveAdding()
        {
            // Builds a new issue entirely from the form. Convert.ToInt32 throws FormatException
            // for an empty SelectedValue, and that exception is not caught here.
            Issue model = new Issue();
            // The GUID is made here, before the insert, so the stored row can be found again with
            // LoadByGuid.
            Guid newGuid = Guid.NewGuid();

            model.ProjectID = 0;
            model.CategoryID = Convert.ToInt32(CategoryDropDown.SelectedValue);
            // Text is cut to the column limit before encoding. For example, a 60-character name
            // keeps its first 50 characters.
            model.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            model.Description = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(DescriptionTextBox.Text, 255));
            model.IssueTypeID = Convert.ToInt32(IssueTypeDropDown.SelectedValue);
            model.IssuePriorityTypeID = Convert.ToInt32(IssuePriorityTypeDropDown.SelectedValue);
            model.IssueStatusTypeID = Convert.ToInt32(IssueStatusDropDown.SelectedValue);
            model.IssueAssigneeID = Convert.ToInt32(IssueAssigneeDropDown.SelectedValue);
            model.ProjectID = Convert.ToInt32(ProjectDropDown.SelectedValue);
            model.IssueSeverityTypeID = Convert.ToInt32(IssueSeverityTypeDropDown.SelectedValue);
            model.IssueResolutionTypeID = Convert.ToInt32(IssueResolutionTypeDropDown.SelectedValue);
            model.ReproducedID = Convert.ToInt32(ReproducedDropDown.SelectedValue);
            model.ReportedOn = CommonRoutines.EnsureDateTime(ReportedOnTextBox.Text);
            model.ReportedByID = Convert.ToInt32(ReportedByDropDown.SelectedValue);
            model.ResolvedOn = CommonRoutines.EnsureDateTime(ResolvedOnTextBox.Text);
            model.Comments = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(CommentTextBox.Text, 255));
            model.IsActive = IsActiveCheckBox.Checked;
            model.IsDeleted = false;
            model.RowGuid = newGuid;
            // Creation and modification times are both set to the same UTC moment for a new
            // record.
            model.CreatedOn = DateTime.UtcNow;
            model.ModifiedOn = DateTime.UtcNow;
            // Guid.Parse throws if the returned user id is not in GUID format.
            model.UserId = Guid.Parse(BTSecurity.GetUserId());

            try
            {
                Global.IoC.Container.Resolve<IIssueService>().InsertObject(model);
                // Need this for further SAVE and UPDATE
                Entity = Global.IoC.Container.Resolve<IIssueService>().LoadByGuid(newGuid);

                // Update the status of the infobox
                ActionInfoBox.Text = Resources.Phrases.InsertSuccessful;
                // The success text survives because SetInfoBoxUpdating changes only MessageInfoBox
                // and the button label.
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException ex)
            {
                // Update the status of the infobox
                SetInfoBoxError(ex.Message);
            }
        }
        /// <summary>
        /// Update an existing record
        /// </summary>
        private void SaveEditing()
        {
            // Changes are made to the stored entity, so fields the form does not touch, such as
            // RowGuid and CreatedOn, keep their values.
            Issue model = (Issue)Entity;

            model.CategoryID = Convert.ToInt32(CategoryDropDown.SelectedValue);
            model.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            model.Description = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(DescriptionTextBox.Text, 255));
            model.IssueTypeID = Convert.ToInt32(IssueTypeDropDown.SelectedValue);
            model.IssuePriorityTypeID = Convert.ToInt32(IssuePriorityTypeDropDown.SelectedValue);
            model.IssueStatusTypeID = Convert.ToInt32(IssueStatusDropDown.SelectedValue);
            model.IssueAssigneeID = Convert.ToInt32(IssueAssigneeDropDown.SelectedValue);
            model.ProjectID = Convert.ToInt32(ProjectDropDown.SelectedValue);
            model.IssueSeverityTypeID = Convert.ToInt32(IssueSeverityTypeDropDown.SelectedValue);
            model.IssueResolutionTypeID = Convert.ToInt32(IssueResolutionTypeDropDown.SelectedValue);
            model.ReproducedID = Convert.ToInt32(ReproducedDropDown.SelectedValue);
            model.ReportedOn = CommonRoutines.EnsureDateTime(ReportedOnTextBox.Text);
            model.ReportedByID = Convert.ToInt32(ReportedByDropDown.SelectedValue);
            model.ResolvedOn = CommonRoutines.EnsureDateTime(ResolvedOnTextBox.Text);
            model.Comments = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(CommentTextBox.Text, 255));
            model.IsActive = IsActiveCheckBox.Checked;
            model.IsDeleted = false;
            model.ModifiedOn = DateTime.UtcNow;
            model.UserId = Guid.Parse(BTSecurity.GetUserId());

            try
            {
                Global.IoC.Container.Resolve<IIssueService>().UpdateObject(model);
                // Need this for further SAVE and UPDATE
                Entity = Global.IoC.Container.Resolve<IIssueService>().LoadByGuid(model.RowGuid);

                // Update the status of the infobox
                ActionInfoBox.Text = Resources.Phrases.UpdateSuccessful;
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException ex)
            {
                // Update the status of the infobox
                SetInfoBoxError(ex.Message);
            }
        }
        /// <summary>
        /// Major routing to save to the database
        /// </summary>
        private void Save()
        {
            // IsValid reflects the page's validators, such as the required Name, Description and
            // ReportedOn fields. When any of them fails, nothing is saved and the form is shown
            // again.
            if (this.Page.IsValid)
            {
                if (null == Entity)
                {
                    SaveAdding(); // Save new 
                }
                else // Save update
                {
                    SaveEditing();
                }
            }
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Save the input parameter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void SubmitButton_Click(object sender, EventArgs e)
        {
            Save();
        }
        /// <summary>
        /// Return to the list page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ReturnButton_Click(object sender, EventArgs e)
        {
            // Redirecting ends this request, so any unsaved input in the form is discarded.
            Response.Redirect(BTHttpApplication.AppPaths.IssueList);
        }
        #endregion 
    }
}
