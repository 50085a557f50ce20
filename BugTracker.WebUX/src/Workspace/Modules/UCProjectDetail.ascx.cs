/*
 * Add/edit form for one project. On first load it fills the platform, manager, version and build
 * drop-downs from their services, then reads "projectid" from the query string. A nonzero id loads
 * that project into Entity and the fields and puts the form in update mode; no parameter puts it
 * in add mode. Submit runs Save, which inserts when Entity is null and updates otherwise. After
 * saving it reloads the row by RowGuid into Entity, so the next submit of the same form is an
 * update. Entity and Key are inherited from BTUserControlBase.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BugTracker.BusinessEntities.Entities.Project;
using Unity;
using BugTracker.BusinessLogic.Project;

using BugTracker.Core.Infrastructure.Exceptions;

using BugTracker.WebUX.WebCode;
using BugTacker.Common;
using BugTracker.BusinessLogic.BTUser;
using BugTracker.WebUX.Admin.Modules.AppCode;

namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCProjectDetail : BTUserControlBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Reset on every request before any click handler runs, which happens after Load, so a
            // success or error message shows only on the request that set it.
            ActionInfoBox.Text = "Ready";
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;

            // Run on every request because the Click subscriptions are not kept between requests
            // and must exist before postback events are raised.
            InitButtonPanel();

            if (!Page.IsPostBack)
            {
                // The drop-downs are filled before ValidateUrlParam so that BindData can select
                // the stored values in them.
                BindDropDown();
                ValidateUrlParam();
            }
        }

        private void BindDropDown()
        {
            IList<PlatformType> plats = Global.IoC.Container.Resolve<IPlatformTypeService>().Load();
            PlatformTypeDropDown.DataSource = plats;
            PlatformTypeDropDown.DataBind();

            List<User> users = new List<User>();
            IList<BugTracker.BusinessEntities.Entities.BTUser.BTUser> appUsers = Global.IoC.Container.Resolve<IBTUserService>().Load();
            foreach (var item in appUsers)
	        {
                // Each manager entry pairs the user's id with first and last name joined by one
                // space; FirstName "A" and LastName "B" give "A B".
                users.Add(new User(item.BTUserID, item.FirstName + " " + item.LastName));
	        }
            ProjectManagerDropDown.DataSource = users;
            ProjectManagerDropDown.DataBind();

            IList<BugTracker.BusinessEntities.Entities.Project.Version> versions = Global.IoC.Container.Resolve<IVersionService>().Load();
            VersionDropDown.DataSource = versions;
            VersionDropDown.DataBind();

            IList<Build> builds = Global.IoC.Container.Resolve<IBuildService>().Load();
            BuildDropDown.DataSource = builds;
            BuildDropDown.DataBind();

        }

        private void ValidateUrlParam()
        {
            string idStr = Request.QueryString["projectid"];

            if (!string.IsNullOrEmpty(idStr))
            {
                int id = 0;
                // A failed parse leaves id at 0, so "abc" or "0" binds nothing and sets neither
                // the adding nor the editing message.
                int.TryParse(idStr, out id);

                if (id != 0)
                {
                    // Key is set only for a nonzero id, before the record is loaded.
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
                Project entity = Global.IoC.Container.Resolve<IProjectService>().LoadById(id);
                // If no project has that id, no fields are filled and Entity is not assigned here.
                if (entity != null)
                {
                    Entity = entity;

                    // Stored text is decoded for display, the reverse of the Encode applied in
                    // SaveAdding and SaveEditing.
                    NameTextBox.Text = CommonRoutines.Decode(entity.Name);
                    DescriptionTextBox.Text = CommonRoutines.Decode(entity.Description);
                    CommonRoutines.DropDownSelectByValue(PlatformTypeDropDown, entity.PlatformTypeID);
                    CommonRoutines.DropDownSelectByValue(ProjectManagerDropDown, entity.ProjectManagerID);
                    CommonRoutines.DropDownSelectByValue(VersionDropDown, entity.VersionID);
                    CommonRoutines.DropDownSelectByValue(BuildDropDown, entity.BuildID);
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
            Project entity = new Project();
            // The new row is read back by this guid after insert, since the entity is sent with
            // ProjectID 0.
            Guid guid = Guid.NewGuid();

            entity.ProjectID = 0;
            // Input is cut to 50 characters (255 for the description) and then encoded.
            entity.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            entity.Description = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(DescriptionTextBox.Text, 255));
            // These conversions run before the try block, so a non-numeric selected value throws
            // FormatException here rather than reaching SetInfoBoxError.
            entity.PlatformTypeID = Convert.ToInt32(PlatformTypeDropDown.SelectedValue);
            entity.ProjectManagerID = Convert.ToInt32(ProjectManagerDropDown.SelectedValue);
            entity.VersionID = Convert.ToInt32(VersionDropDown.SelectedValue);
            entity.BuildID = Convert.ToInt32(BuildDropDown.SelectedValue);
            entity.IsActive = IsActiveCheckBox.Checked;
            entity.IsDeleted = false;
            entity.RowGuid = guid;
            entity.CreatedOn = DateTime.UtcNow;
            entity.ModifiedOn = DateTime.UtcNow;

            try
            {
                Global.IoC.Container.Resolve<IProjectService>().InsertObject(entity);

                // Reloading puts the stored project in Entity, which is what makes Save pick
                // SaveEditing on the next submit.
                Entity = Global.IoC.Container.Resolve<IProjectService>().LoadByGuid(guid);

                ActionInfoBox.Text = Resources.Phrases.InsertSuccessful;


                // The form switches to update mode and the submit button shows the update caption.
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException ex)
            {
                SetInfoBoxError(ex.Message);

            }

        }

        private void SaveEditing()
        {
            // The loaded entity is changed in place, so its ID, RowGuid and CreatedOn are kept and
            // only the edited fields and ModifiedOn change.
            Project entity = (Project)Entity;

            entity.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            entity.Description = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(DescriptionTextBox.Text, 255));
            entity.PlatformTypeID = Convert.ToInt32(PlatformTypeDropDown.SelectedValue);
            entity.ProjectManagerID = Convert.ToInt32(ProjectManagerDropDown.SelectedValue);
            entity.VersionID = Convert.ToInt32(VersionDropDown.SelectedValue);
            entity.BuildID = Convert.ToInt32(BuildDropDown.SelectedValue);
            entity.IsActive = IsActiveCheckBox.Checked;
            entity.IsDeleted = false;
            entity.ModifiedOn = DateTime.UtcNow;

            try
            {
                Global.IoC.Container.Resolve<IProjectService>().UpdateObject(entity);

                // Read back by the kept RowGuid so Entity reflects what was stored.
                Entity = Global.IoC.Container.Resolve<IProjectService>().LoadByGuid(entity.RowGuid);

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
            // When any validator fails, nothing is saved and the validators show their messages.
            if (Page.IsValid)
            {
                // Entity is null only when no project was loaded or inserted, so a null here means
                // add mode.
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
            // Redirecting ends this request, so nothing is saved.
            Response.Redirect(BTHttpApplication.AppPaths.ProjectList);
        }

    }
}
