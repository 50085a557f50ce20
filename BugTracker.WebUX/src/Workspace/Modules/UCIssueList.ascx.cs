/*
 * Issue list user control that shows a paged, sorted grid of issues and lets the user open, delete
 * or add an issue. On every request Page_Load first subscribes the grid's pager event and loads
 * six lookup lists (types, priorities, statuses, users, severities, resolutions). It then binds
 * page 0, but only on the first request. BindData loads one page of issues from the issue service,
 * filtered to the session's project when one is set, and gives the grid the total row count.
 * RowDataBound uses the lookup lists to fill each row's images and dropdowns. Row commands and the
 * add button redirect to the issue detail page or delete the issue and rebind.
 */
#region Using Directives

using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic.BTUser;
using BugTracker.BusinessLogic.Issue;
using BugTracker.Core.Infrastructure.Exceptions;
using Resources;
using BugTracker.WebUX.WebCode;
using Unity;
using BugTacker.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

#endregion Using Directives

namespace BugTracker.WebUX.Workspace.Modules
{
    
    public partial class UCIssueList : System.Web.UI.UserControl
    {

        #region Private Members
        /// <summary>
        /// Lookup lists filled by LoadRepositories on every request and read by RowDataBound to
        /// fill each row's dropdowns; they start empty, so any lookup before loading finds nothing.
        /// </summary>
        private IList<IssueType> type = new List<IssueType>();
        private IList<IssuePriorityType> priority = new List<IssuePriorityType>();
        private IList<IssueStatusType> status = new List<IssueStatusType>();
        /// <summary>
        /// Unlike the other lists, which are replaced, this one is appended to; it starts empty on
        /// each request because the control is recreated per request.
        /// </summary>
        private IList<User> users = new List<User>();
        private IList<IssueSeverityType> severity = new List<IssueSeverityType>();
        private IList<IssueResolutionType> resolution = new List<IssueResolutionType>();
        
        #endregion Private Members

        /// <summary>
        /// The handler is attached on every request because event subscriptions are not kept across
        /// postbacks. Load runs before postback events, so the lookup lists are ready before paging
        /// or delete rebinds the grid.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Setup Event Handlers
            ModelBTGridView.BTGridViewPageIndexChanging += new BugTracker.BTGridView.BTGridViewPageIndexChangingHandler(OnPageIndexChanged);

            // This runs on postbacks too: the paging and delete handlers rebind the grid later in
            // the same request, and RowDataBound needs these lists then.
            LoadRepositories();

            //Bind data to the GridView.
            //if page is not posted back, this is the first time page is loaded
            //hence bind the gridvieew
            if (!this.Page.IsPostBack)
            {
                // Only the first request binds here, at page 0. Later binds come from the paging
                // and delete handlers.
                BindData(0, ModelBTGridView.PageSize);
            }

        }

        /// <summary>
        /// Resolves each lookup service from the container and loads its full list, so there are
        /// six service calls per request no matter how many rows the grid shows.
        /// </summary>
        private void LoadRepositories()
        {
            //Type
            var typeService = Global.IoC.Container.Resolve<IIssueTypeService>();
            this.type = typeService.Load();
            //Priority
            var priorityService = Global.IoC.Container.Resolve<IIssuePriorityTypeService>();
            this.priority = priorityService.Load();
            //Status
            var statusService = Global.IoC.Container.Resolve<IIssueStatusTypeService>();
            this.status = statusService.Load();
            //User
            var userService = Global.IoC.Container.Resolve<IBTUserService>();
            // Each BTUser becomes a User with its ID and a display name of first and last name
            // joined by a space; for example, FirstName "A" and LastName "B" give "A B".
            IList<BTUser> list = userService.Load();
            foreach (BTUser item in list)
            {
                users.Add(new User(item.BTUserID, item.FirstName + " " + item.LastName));
            }
            //Severity
            var severityService = Global.IoC.Container.Resolve<IIssueSeverityTypeService>();
            this.severity = severityService.Load();
            //Resolution
            var resolutionService = Global.IoC.Container.Resolve<IIssueResolutionTypeService>();
            this.resolution = resolutionService.Load();
        }

        /// <summary>
        /// Makes the info box visible in error style with the given text; the delete path uses it
        /// for BugTrackerException messages.
        /// </summary>
        private void SetInfoBoxError(string message)
        {
            this.ActionInfoBox.Visible = true;
            this.ActionInfoBox.Text = message;
            this.ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Error;
        }

        /// <summary>
        /// Rebinds at the page index the pager asks for, using the grid's current page size.
        /// </summary>
        private void OnPageIndexChanged(object sender, BugTracker.BTGridView.BTPagerEventArgs e)
        {
            BindData(e.PageIndex, ModelBTGridView.PageSize);
        }

        /// <summary>
        /// pageSize is passed on to the service call. VirtualCount receives the
        /// total row count so the pager can show pages beyond the one loaded.
        /// </summary>
        private void BindData(int pageIndex, int pageSize)
        {
            // Filled by the service call's out parameter with the total matching row count.
            int VirtualCount = 0;
            //make sure we always have a sorter
            if (ModelBTGridView.PTSorter == null)
            {
                // Defaults to sorting by "Name" ascending, so the Column and GetDirection() reads
                // below always have a sorter.
                ModelBTGridView.PTSorter = new BugTracker.BTGridView.Sorter("Name", SortDirection.Ascending);
            }


            //Get Data
            IList<Issue> issueCollection;
            //Check whether a project has been chosen, if so only display issues for that project
            if (BTSession.ProjectID != null && BTSession.ProjectID != 0)
            {
                //Do a project specific load
                issueCollection = Global.IoC.Container.Resolve<IIssueService>().PageSortWhere(pageIndex, pageSize, this.ModelBTGridView.PTSorter.Column, this.ModelBTGridView.PTSorter.GetDirection(), "ProjectID", BTSession.ProjectID.Value.ToString(), out VirtualCount);

                //Bind Data
                this.ModelBTGridView.VirtualCount = VirtualCount;
                // Project path: PageSortWhere filters on "ProjectID" with the session value as a
                // string. VirtualCount is set before DataBind; with 45 matching issues and a page
                // size of 10, it is 45 while only 10 rows are bound.
                this.ModelBTGridView.DataSource = issueCollection;
                this.ModelBTGridView.DataBind();
            }
            else
            {
                //Do a regular load
                issueCollection = Global.IoC.Container.Resolve<IIssueService>().PageSort(pageIndex, pageSize, this.ModelBTGridView.PTSorter.Column, this.ModelBTGridView.PTSorter.GetDirection(), out VirtualCount);

                //Bind Data
                this.ModelBTGridView.VirtualCount = VirtualCount;
                // Used when the session has no project or a project ID of 0; the binding steps are
                // the same as in the project branch.
                this.ModelBTGridView.DataSource = issueCollection;
                this.ModelBTGridView.DataBind();
            }
        }

        #region + GridView Events
        /// <summary>
        /// Only data rows carry an Issue in DataItem, so header, footer and pager rows are skipped.
        /// Each control is looked up by ID and left alone if the row template lacks it.
        /// </summary>
        protected void ModelBTGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow)
            {

                //Delete Button:Confirm
                ImageButton DeleteImageButton = e.Row.FindControl("DeleteImageButton") as ImageButton;
                if (DeleteImageButton != null)
                {
                    // The confirmation script from the resource phrase runs in the browser before
                    // the delete postback.
                    DeleteImageButton.OnClientClick = Phrases.JavaScriptDeleteConfirm;
                }
                
                //Image Binding
                Image TypeImage = e.Row.FindControl("TypeImage") as Image;
                // The URL is the image handler path plus "?p1=" with the asset kind as an int and
                // "&p2=" with the row's ID; an IssueTypeID of 3 gives "...&p2=3".
                if (TypeImage != null)
                    TypeImage.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + String.Format("?p1={0}&p2={1}", (int)CommonRoutines.ImageAsset.IssueType, ((Issue)e.Row.DataItem).IssueTypeID.ToString());

                DropDownList IssueTypeDropDown = e.Row.FindControl("IssueTypeDropDown") as DropDownList;
                if (IssueTypeDropDown != null)
                {
                    // The source holds only the lookup entries whose ID matches this issue, so the
                    // dropdown shows the issue's current value. An ID missing from the lookup
                    // leaves the dropdown empty.
                    IssueTypeDropDown.DataSource = this.type.Where(x => x.IssueTypeID == ((Issue)e.Row.DataItem).IssueTypeID);
                    IssueTypeDropDown.DataBind();
                }

                Image PriorityImage = e.Row.FindControl("PriorityImage") as Image;
                // Same URL scheme as the type image; only the asset kind and the ID column change.
                if (PriorityImage != null)
                    PriorityImage.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + String.Format("?p1={0}&p2={1}", (int)CommonRoutines.ImageAsset.IssuePriority, ((Issue)e.Row.DataItem).IssuePriorityTypeID.ToString());

                DropDownList IssuePriorityTypeDropDown = e.Row.FindControl("IssuePriorityTypeDropDown") as DropDownList;
                if (IssuePriorityTypeDropDown != null)
                {
                    IssuePriorityTypeDropDown.DataSource = this.priority.Where(x => x.IssuePriorityTypeID == ((Issue)e.Row.DataItem).IssuePriorityTypeID);
                    IssuePriorityTypeDropDown.DataBind();
                }

                Image StatusImage = e.Row.FindControl("StatusImage") as Image;
                // Same URL scheme, using the status asset kind and IssueStatusTypeID.
                if (StatusImage != null)
                    StatusImage.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + String.Format("?p1={0}&p2={1}", (int)CommonRoutines.ImageAsset.IssueStatus, ((Issue)e.Row.DataItem).IssueStatusTypeID.ToString());

                DropDownList IssueStatusTypeDropDown = e.Row.FindControl("IssueStatusTypeDropDown") as DropDownList;
                if (IssueStatusTypeDropDown != null)
                {
                    IssueStatusTypeDropDown.DataSource = this.status.Where(x => x.IssueStatusTypeID == ((Issue)e.Row.DataItem).IssueStatusTypeID);
                    IssueStatusTypeDropDown.DataBind();
                }

                DropDownList UserDropDown = e.Row.FindControl("UserDropDown") as DropDownList;
                if (UserDropDown != null)
                {
                    // Users are matched on IssueAssigneeID, so an issue whose assignee is not in
                    // the loaded user list gets an empty dropdown.
                    UserDropDown.DataSource = users.Where(x => x.BTUserID == ((Issue)e.Row.DataItem).IssueAssigneeID);
                    UserDropDown.DataBind();
                }

                DropDownList IssueSeverityTypeDropDown = e.Row.FindControl("IssueSeverityTypeDropDown") as DropDownList;
                if (IssueSeverityTypeDropDown != null)
                {
                    IssueSeverityTypeDropDown.DataSource = this.severity.Where(x => x.IssueSeverityTypeID == ((Issue)e.Row.DataItem).IssueSeverityTypeID);
                    IssueSeverityTypeDropDown.DataBind();
                }

                Image SeverityImage = e.Row.FindControl("SeverityImage") as Image;
                // Same URL scheme, using the severity asset kind and IssueSeverityTypeID.
                if (SeverityImage != null)
                    SeverityImage.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + String.Format("?p1={0}&p2={1}", (int)CommonRoutines.ImageAsset.IssueSeverity, ((Issue)e.Row.DataItem).IssueSeverityTypeID.ToString());

                DropDownList IssueResolutionTypeDropDown = e.Row.FindControl("IssueResolutionTypeDropDown") as DropDownList;
                if (IssueResolutionTypeDropDown != null)
                {
                    IssueResolutionTypeDropDown.DataSource = this.resolution.Where(x => x.IssueResolutionTypeID == ((Issue)e.Row.DataItem).IssueResolutionTypeID);
                    IssueResolutionTypeDropDown.DataBind();
                }

                Image ResolutionImage = e.Row.FindControl("ResolutionImage") as Image;
                // Same URL scheme, using the resolution asset kind and IssueResolutionTypeID.
                if (ResolutionImage != null)
                    ResolutionImage.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + String.Format("?p1={0}&p2={1}", (int)CommonRoutines.ImageAsset.IssueResolution, ((Issue)e.Row.DataItem).IssueResolutionTypeID.ToString());
            }
        }

        /// <summary>
        /// The clicked row is found through the NamingContainer of the command source, and the cast
        /// assumes both commands come from ImageButtons. The row's key is read from DataKeys by row
        /// index.
        /// </summary>
        protected void ModelBTGridView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.Equals("Select"))
            {
                //Redirect to Object Details page
                GridViewRow item = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;
                // With a row key of 42, this becomes the IssueDetail path plus "?issueid=42".
                string NavigateUrl = BTHttpApplication.AppPaths.IssueDetail + "?issueid=" + this.ModelBTGridView.DataKeys[item.RowIndex].Value.ToString();
                // Response.Redirect ends the current request here.
                Response.Redirect(NavigateUrl);
            }
            else if (e.CommandName.Equals("Delete"))
            {
                //Delete Object
                GridViewRow item = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;

                // Only BugTrackerException is caught and shown in the info box; other exceptions
                // go up to the page.
                try
                {
                    //Get Key
                    int id = Convert.ToInt32(this.ModelBTGridView.DataKeys[item.RowIndex].Value);

                    //Create Service
                    var service = Global.IoC.Container.Resolve<IIssueService>();

                    //Delete Object
                    service.DeleteObject(id);

                    //Display Delete successful message
                    this.ActionInfoBox.Text = Phrases.DeleteSuccessful;
                    // After a successful delete, the grid is rebound from page 0, so the deleted
                    // row is gone and the pager shows the new total.
                    this.ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;

                    //Refresh Gridview
                    BindData(0, ModelBTGridView.PageSize);

                }
                catch (BugTrackerException ex)
                {
                    // The grid is not rebound on failure, so the rows stay as they were.
                    SetInfoBoxError(ex.Message);
                }
            }
        }

        /// <summary>
        /// GridView raises RowDeleting for a "Delete" command. It throws when that event is
        /// unhandled and no data source control is used, so this empty handler is needed even
        /// though RowCommand does the delete.
        /// </summary>
        protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
        }

        #endregion + GridView Events

        /// <summary>
        /// Unlike Select, this redirects to the detail page with no issueid query value.
        /// </summary>
        protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
        {
            //Redirect to New Page
            var url = BTHttpApplication.AppPaths.IssueDetail;
            Response.Redirect(url);
        }


    }
}
