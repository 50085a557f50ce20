/*
 * Lists issue status types in a paged, sorted admin grid, with a thumbnail on each row and buttons
 * to open, delete or add a type. Each bind asks the resolved IIssueStatusTypeService for a single
 * page under the grid's current sorter. It also passes the total row count back to the grid. The
 * pager event, the row commands and the add button each lead either back to BindData or to a
 * redirect to the detail page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.WebUX.WebCode;

using Unity;
using BugTracker.BusinessLogic.Issue;
using BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.WebUX.Admin.Modules.Issue
{
    public partial class UCIssueStatusTypeList : System.Web.UI.UserControl
    {

        #region Life Cycle
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Event subscriptions are not kept between requests, so the pager handler is attached
            // on every load, postbacks included; otherwise a page click on postback would not
            // reach OnPageIndexChanged.
            ModelBTGridView.BTGridViewPageIndexChanging += new BugTracker.BTGridView.BTGridViewPageIndexChangingHandler(this.OnPageIndexChanged);
            if (!this.Page.IsPostBack)
            {
                // Only the first request binds here, at page 0; after that the grid is rebound
                // only by paging and by a successful delete.
                BindData(0, ModelBTGridView.PageSize);
            }
        }

        #endregion Life Cycle

        #region Local Methods
        
        private void SetInfoBoxError(string message)
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Error;
        }

        private void OnPageIndexChanged(object sender, BugTracker.BTGridView.BTPagerEventArgs e)
        {
            // The new page is fetched with the grid's own page size and whatever sorter it already
            // holds, so paging keeps the current sort order.
            BindData(e.PageIndex, ModelBTGridView.PageSize);
        }

        /// <summary>
        /// The default sort is Name ascending when no sorter is set yet. VirtualCount takes the full
        /// row count so the pager can show every page while only one page is fetched.
        /// </summary>
        private void BindData(int pageIndex, int pageSize)
        {
            int total_records = 0;
            if (ModelBTGridView.PTSorter == null)
            {
                ModelBTGridView.PTSorter = new BugTracker.BTGridView.Sorter("Name", SortDirection.Ascending);
            }
            var service = Global.IoC.Container.Resolve<IIssueStatusTypeService>();
            IList<IssueStatusType> issue_status_types = service.PageSort(pageIndex, pageSize, ModelBTGridView.PTSorter.Column, ModelBTGridView.PTSorter.GetDirection(), out total_records);
            ModelBTGridView.VirtualCount = total_records;
            ModelBTGridView.DataSource = issue_status_types;
            ModelBTGridView.DataBind();
        }

        #endregion Local Methods

        #region EventHandlers
        
        protected void ModelBTGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton delete_button = e.Row.FindControl("DeleteImageButton") as ImageButton;
                if (delete_button != null)
                {
                    // The delete button's client click is set to the delete-confirm script from
                    // the phrase resources.
                    delete_button.OnClientClick = Resources.Phrases.JavaScriptDeleteConfirm;
                }

                Image type_image = e.Row.FindControl("TypeImage") as Image;
                if (type_image != null)
                {
                    // The image handler URL carries the asset kind as p1 and the row's ID as p2,
                    // so a row with ID 7 ends in "&p2=7". DataItem is set while binding, which is
                    // when this event fires.
                    type_image.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + string.Format("?p1={0}&p2={1}",
                        (int)BugTacker.Common.CommonRoutines.ImageAsset.IssueStatus, ((IssueStatusType)e.Row.DataItem).IssueStatusTypeID.ToString());
                }
            }
        }

        protected void ModelBTGridView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.Equals("Select"))
            {
                // The command source is the row's image button, so its naming container is the
                // row, and the row index selects the matching data key.
                GridViewRow gvr = (GridViewRow)((ImageButton)(e.CommandSource)).NamingContainer;
                // The row's key is passed to the detail page in the imageid query parameter.
                string url = BTHttpApplication.AppPaths.IssueStatusTypeDetail + "?imageid=" + ModelBTGridView.DataKeys[gvr.RowIndex].Value.ToString();
                Response.Redirect(url);
            }
            if (e.CommandName.Equals("Delete"))
            {
                GridViewRow gvr = (GridViewRow)((ImageButton)(e.CommandSource)).NamingContainer;
                try
                {
                    // On success the grid is rebound from page 0, so the removed row no longer
                    // shows. A BugTrackerException from the service goes to the action box as an
                    // error instead, and the grid is left as it was.
                    int id = Convert.ToInt32(ModelBTGridView.DataKeys[gvr.RowIndex].Value);
                    var service = Global.IoC.Container.Resolve<IIssueStatusTypeService>();
                    service.DeleteObject(id);
                    ActionInfoBox.Text = Resources.Phrases.DeleteSuccessful;
                    ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
                    BindData(0, ModelBTGridView.PageSize);
                }
                catch (BugTrackerException btex)
                {
                    SetInfoBoxError(btex.Message);
                }
            }
        }

        /// <summary>
        /// GridView raises RowDeleting for a Delete command and throws if no handler is attached,
        /// so this empty handler lets the delete done in RowCommand finish without an error.
        /// </summary>
        protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {

        }

        protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
        {
            string url = BTHttpApplication.AppPaths.IssueStatusTypeDetail;
            // The detail page is opened with no query string.
            Response.Redirect(url);
        }

        #endregion EventHandlers

    }
}
