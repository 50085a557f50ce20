using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Unity;
using BugTacker.Common;
using BugTracker.BTGridView;
using BugTracker.WebUX.WebCode;
using BugTracker.BusinessEntities.Entities.Project;
using BugTracker.BusinessLogic.Project;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.BusinessLogic.BTUser;

namespace BugTracker.WebUX.Workspace.Modules
{
    /// <summary>
    /// List all Project and provides the abilty to maintain them, 
    /// updating, deleting, creating new ones
    /// </summary>
    public partial class UCProjectList : System.Web.UI.UserControl
    {
        #region Variable(s)

        /// <summary>
        /// this lookup list, will be used to display the item we clicked on
        /// for the Versions drop down list
        /// </summary>
        IList<BusinessEntities.Entities.Project.Version> _version = new List<BusinessEntities.Entities.Project.Version>();

        /// <summary>
        /// this lookup list, will be used to display the item we clicked on
        /// for the Build drop down list
        /// </summary>
        IList<BusinessEntities.Entities.Project.Build> build = new List<BusinessEntities.Entities.Project.Build>();

        /// <summary>
        /// this lookup list, will be used to display the item we clicked on
        /// for the platform drop down list
        /// </summary>
        IList<PlatformType> platform = new List<PlatformType>();

        /// <summary>
        /// this lookup list, will be used to display the item we clicked on
        /// for the user drop down list
        /// </summary>
        private IList<User> userCollection = new List<User>();

        #endregion

        #region Page Event(s)

        protected void Page_Load(object sender, EventArgs e)
        {
            ModelBTGridView.BTGridViewPageIndexChanging += new BTGridViewPageIndexChangingHandler(OnPageIndexChanged);
            // Lookups must load before binding because RowDataBound filters them for each row.
            LoadRepositories();
            if (!IsPostBack)
            {
                BindData(0, this.ModelBTGridView.PageSize);
            }
        }

        #endregion

        #region User Defined Function(s)
        /// <summary>
        /// load the repositories 
        /// </summary>
        private void LoadRepositories()
        {
            // Each service loads its full list once; rows then pick their matching item in memory.
            _version = Global.IoC.Container.Resolve<IVersionService>().Load();
            build = Global.IoC.Container.Resolve<IBuildService>().Load();
            platform = Global.IoC.Container.Resolve<IPlatformTypeService>().Load();

            IList<BusinessEntities.Entities.BTUser.BTUser> _user = Global.IoC.Container.Resolve<IBTUserService>().Load();

            foreach (BusinessEntities.Entities.BTUser.BTUser item in _user)
            {
                // The display name joins first and last name with one space, so "Ann" and "Lee"
                // give "Ann Lee".
                userCollection.Add(new User(item.BTUserID, item.FirstName + " " + item.LastName));
            }
        }

        /// <summary>
        /// displays an error message with a red icon
        /// </summary>
        /// <param name="message"></param>
        private void SetInfoBoxError(String message)
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Warning;
        }

        /// <summary>
        /// pager events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPageIndexChanged(object sender, BTPagerEventArgs e)
        {
            BindData(e.PageIndex, this.ModelBTGridView.PageSize);
        }

        /// <summary>
        /// bind queried data to grid container
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        private void BindData(int pageIndex, int pageSize)
        {
            //---Sort By
            IProjectService service = Global.IoC.Container.Resolve<IProjectService>();

            int _fetchCount = 0;//default value

            // Name ascending is the default sort only until the user picks another.
            if (ModelBTGridView.PTSorter == null)
            {
                ModelBTGridView.PTSorter = new Sorter("Name", SortDirection.Ascending);
            }

            // Returns one page of projects and the total count for the pager.
            IList<Project> projects = service.PageSort(pageIndex, pageSize, ModelBTGridView.PTSorter.Column, ModelBTGridView.PTSorter.GetDirection(), out _fetchCount);

            // The total must be set before DataBind so the pager shows every page.
            ModelBTGridView.VirtualCount = _fetchCount;
            ModelBTGridView.DataSource = projects;
            ModelBTGridView.DataBind();
        }

        protected void ModelBTGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                //--- serach in grid to find the delete image button & attach JavaScript delete confirm
                ImageButton _deleteBtn = e.Row.FindControl("DeleteImageButton") as ImageButton;
                if (_deleteBtn != null)
                {
                    _deleteBtn.OnClientClick = Resources.Phrases.JavaScriptDeleteConfirm;
                }

                //--- search in grid to find the Image control & bind it with appropiate image
                Image PlatformImg = e.Row.FindControl("PlatformImage") as Image;
                if (PlatformImg != null)
                {                    
                    PlatformImg.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + String.Format(BTHttpApplication.UrlParam.FETCH_FORMAT, (int)CommonRoutines.ImageAsset.PlatformType, ((Project)e.Row.DataItem).PlatformTypeID.ToString());
                }

                //--- search in grid to find the platform drop down list
                DropDownList platformDropDown = e.Row.FindControl("PlatformDropDown") as DropDownList;
                if (platformDropDown != null)
                {
                    // The list is narrowed to the project's own platform, so it holds one item, or
                    // none if the ID is missing from the lookup.
                    platformDropDown.DataSource = platform.Where(x => x.PlatformTypeID == ((Project)e.Row.DataItem).PlatformTypeID);
                    platformDropDown.DataBind();
                }

                //--- search in grid to find the 'project manager' drop down list
                DropDownList userDropDown = e.Row.FindControl("UserDropDown") as DropDownList;
                if (userDropDown != null)
                {
                    // Matched on ProjectManagerID; a manager not in the loaded user list leaves
                    // the list empty.
                    userDropDown.DataSource = userCollection.Where(x => x.BTUserID == ((Project)e.Row.DataItem).ProjectManagerID);
                    userDropDown.DataBind();
                }

                //--- search in grid to find the 'versions' drop down list
                DropDownList versionDropDown = e.Row.FindControl("VersionDropDown") as DropDownList;
                if (versionDropDown != null)
                {
                    // Shows only the version the project points to.
                    versionDropDown.DataSource = _version.Where(x => x.VersionID == ((Project)e.Row.DataItem).VersionID);
                    versionDropDown.DataBind();
                }

                //--- search in grid to find the 'build' drop down list
                DropDownList buildDropDown = e.Row.FindControl("BuildDropDown") as DropDownList;
                if (buildDropDown != null)
                {
                    // Shows only the build the project points to.
                    buildDropDown.DataSource = build.Where(x => x.BuildID == ((Project)e.Row.DataItem).BuildID);
                    buildDropDown.DataBind();
                }
            }
        }
        protected void ModelBTGridView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            GridViewRow _row;

            if (e.CommandName.Equals("Select"))//Select Button Clicked
            {
                //--- fetch the row that was clicked
                _row = ((GridViewRow)((ImageButton)e.CommandSource).NamingContainer);

                // Project detail expects its key in the PROJECT_ID parameter.
                string _detailUrl = BTHttpApplication.AppPaths.ProjectDetail + "?" + BTHttpApplication.UrlParam.PROJECT_ID + "=" + ModelBTGridView.DataKeys[_row.RowIndex].Value.ToString();
                Response.Redirect(_detailUrl);
            }
            else if (e.CommandName.Equals("Delete"))//Delete Button Clicked
            {
                //--- fetch the row that was clicked
                _row = ((GridViewRow)((ImageButton)e.CommandSource).NamingContainer);

                try
                {
                    int _entityID = Convert.ToInt32(ModelBTGridView.DataKeys[_row.RowIndex].Value);

                    //--- initialise the service
                    IProjectService service = Global.IoC.Container.Resolve<IProjectService>();

                    service.DeleteObject(_entityID);

                    ActionInfoBox.Text = Resources.Phrases.DeleteSuccessful;
                    ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;

                    // The list returns to page 0 after a delete.
                    BindData(0, this.ModelBTGridView.PageSize);
                }
                catch (BugTrackerException ex)
                {
                    // Only BugTrackerException is shown in the box; other exceptions rise to the
                    // page.
                    SetInfoBoxError(ex.Message);
                    return;
                }
            }
        }
        protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
        }

        /// <summary>
        /// add button nevigates to detail page, Add Mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
        {
            // No query parameter, so the detail page opens in add mode.
            string _detailUrl = BTHttpApplication.AppPaths.ProjectDetail;
            Response.Redirect(_detailUrl);
        }

        #endregion
    }
}
