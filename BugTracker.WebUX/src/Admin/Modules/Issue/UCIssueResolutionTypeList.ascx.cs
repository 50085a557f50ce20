using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Unity;
using BugTracker.BTGridView;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic.Issue;
using BugTracker.WebUX.WebCode;
using BugTacker.Common;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX.Admin.Modules.Issue
{
    /// <summary>
    /// List all IssueResolutionType and provides the abilty to maintain them, 
    /// updating, deleting, creating new ones
    /// </summary>
    public partial class UCIssueResolutionTypeList : System.Web.UI.UserControl
    {
        #region Page Events
      
        protected void Page_Load(object sender, EventArgs e)
        {
            // The pager handler is attached on every request, postbacks included, because event
            // wiring is not kept in view state; without it a page click on postback would not
            // rebind.
            ModelBTGridView.BTGridViewPageIndexChanging += new BTGridViewPageIndexChangingHandler(OnPageIndexChanged);
            if (!IsPostBack)
            {
                // Only the first request binds page 0; on postback the grid is rebuilt from view
                // state and is rebound only by the pager, a delete or a sort.
                BindData(0, this.ModelBTGridView.PageSize);
            }
        }      
        #endregion

        #region Grid Events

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
        /// Bind data to grid container
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        private void BindData(int pageIndex, int pageSize)
        {
            //---Sort By

            int _fetchCount = 0;//default value

            // A sorter is created only when none exists, so a sort chosen by the user survives
            // paging and the list starts ordered by Name ascending.
            if (ModelBTGridView.PTSorter == null)
            {
                ModelBTGridView.PTSorter = new Sorter("Name", SortDirection.Ascending);
            }

            //--- initialise the service
            IIssueResolutionTypeService service = Global.IoC.Container.Resolve<IIssueResolutionTypeService>();

            // The service returns one page of rows and, through the out parameter, the total row
            // count across all pages.
            IList<IssueResolutionType> resolutionTypes = service.PageSort(pageIndex, pageSize, ModelBTGridView.PTSorter.Column, ModelBTGridView.PTSorter.GetDirection(), out _fetchCount);

            // The virtual count, not the page size, drives the pager, so the total must be set
            // before DataBind for the pager to show the right number of pages.
            ModelBTGridView.VirtualCount = _fetchCount;
            ModelBTGridView.DataSource = resolutionTypes;
            ModelBTGridView.DataBind();
        }

        protected void ModelBTGridView_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            // Header, footer and pager rows have no data item, so the casts below are valid only
            // for data rows.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                //--- serach in grid to find the delete image button & attach JavaScript delete confirm
                ImageButton _deleteBtn = e.Row.FindControl("DeleteImageButton") as ImageButton;
                if (_deleteBtn != null)
                {
                    // The confirm script runs in the browser first; if it returns false the
                    // postback and the Delete command never happen.
                    _deleteBtn.OnClientClick = Resources.Phrases.JavaScriptDeleteConfirm;
                }

                //--- search in grid to find the Image control & bind it with appropiate image
                Image Img = e.Row.FindControl("TypeImage") as Image;
                if (Img != null)
                {
                    // The handler query is built from FETCH_FORMAT, so with 5 and an ID of 12 the
                    // address ends in "?p1=5&p2=12".
                    Img.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + String.Format(BTHttpApplication.UrlParam.FETCH_FORMAT, (int)CommonRoutines.ImageAsset.IssueResolution, ((IssueResolutionType)e.Row.DataItem).IssueResolutionTypeID.ToString()); 
                }
                
            }
        }
        protected void ModelBTGridView_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            GridViewRow _row;

            // Command names are compared case-sensitively, so they must match the CommandName
            // values in the markup exactly.
            if (e.CommandName.Equals("Select"))//Select Button Clicked
            {
                //--- fetch the row that was clicked
                _row = ((GridViewRow)((ImageButton)e.CommandSource).NamingContainer);

                // The detail page reads the key from the IMAGE_ID parameter here, not GENERIC_ID
                // as the category list uses.
                string _detailUrl = BTHttpApplication.AppPaths.IssueResolutionTypeDetail + "?" + BTHttpApplication.UrlParam.IMAGE_ID + "=" + ModelBTGridView.DataKeys[_row.RowIndex].Value.ToString();
                // Redirect ends the response by default, so nothing after it runs.
                Response.Redirect(_detailUrl);
            }
            else if (e.CommandName.Equals("Delete"))//Delete Button Clicked
            {
                //--- fetch the row that was clicked
                _row = ((GridViewRow)((ImageButton)e.CommandSource).NamingContainer);

                try
                {
                    // DataKeys is indexed by row position on the current page, so the key comes
                    // from the page as it was last bound.
                    int _entityID = Convert.ToInt32(ModelBTGridView.DataKeys[_row.RowIndex].Value);

                    //--- initialise the service
                    IIssueResolutionTypeService service = Global.IoC.Container.Resolve<IIssueResolutionTypeService>();

                    service.DeleteObject(_entityID);

                    ActionInfoBox.Text = Resources.Phrases.DeleteSuccessful;
                    ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;

                    // After a delete the grid returns to page 0, since the page the user was on
                    // may no longer exist.
                    BindData(0, this.ModelBTGridView.PageSize);
                }
                catch (BugTrackerException ex)
                {
                    // Only BugTrackerException is caught here; any other exception from the
                    // service or the conversion rises to the page.
                    SetInfoBoxError(ex.Message);
                    return;
                }
            }
        }
        /// <summary>
        /// This empty handler has to exist: without a RowDeleting handler, GridView throws when a
        /// "Delete" command is raised.
        /// </summary>
        protected void ModelBTGridView_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
        {
        }
        #endregion

        #region User Defined Functions
        /// <summary>
        /// displays an error message with a red icon
        /// </summary>
        /// <param name="message"></param>
        private void SetInfoBoxError(String message)
        {
            // The box is made visible on error, while the success path sets only the text and
            // type, so it relies on the box's own visibility.
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }
        #endregion
        /// <summary>
        /// Add button nevigates to detail page add
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
        {
            // A bare detail address with no ID query parameter is what sends the detail page into
            // add mode.
            string _detailUrl = BTHttpApplication.AppPaths.IssueResolutionTypeDetail;
            Response.Redirect(_detailUrl);
        }
    }
}
