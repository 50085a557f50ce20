/*
 * Shows a paged, sorted grid of categories and lets the user open, add or delete one. BindData
 * resolves ICategoryService from the IoC container, asks it for one page ordered by the grid's
 * sorter and binds that page. Page_Load binds page 0 on the first request, and the pager handler
 * rebinds whichever page is requested. Row commands either redirect to the category detail page
 * with the row's key or delete the entity and rebind from page 0. The Add button opens the detail
 * page with no key.
 */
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
using BugTracker.WebUX.WebCode;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic.Issue;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX.Admin.Modules.Issue
{
    public partial class UCCategoryList : System.Web.UI.UserControl
    {
        #region Page Events
        
        /// <summary>
        /// Runs on every request, so the pager subscription is renewed before any postback events
        /// fire.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Event subscriptions do not survive between requests, so without this line pager
            // clicks on a postback would not reach OnPageIndexChanged.
            ModelBTGridView.BTGridViewPageIndexChanging += new BTGridViewPageIndexChangingHandler(OnPageIndexChanged);
            
            // Only the first request binds here; later rebinds come from paging or a delete.
            if (!IsPostBack)
            {
                // Starts at page 0 with the grid's configured page size.
                BindData(0, this.ModelBTGridView.PageSize);
            }
        }      

        #endregion

        #region Grid Events


        /// <summary>
        /// Display error message with red icon
        /// </summary>
        /// <param name="message"></param>
        private void SetInfoBoxError(String message)
        {
            // The box is made visible here, so an error shows even if the box started hidden.
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }

        /// <summary>
        /// Rebinds the page index carried by the pager event at the current page size, so the row
        /// count per page stays the same.
        /// </summary>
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

            // Without a sorter, Column and GetDirection below would be read from null.
            if (ModelBTGridView.PTSorter == null)
            {
                // Default order is Name ascending. It is set only when nothing is set yet, so an
                // existing sort is kept across rebinds.
                ModelBTGridView.PTSorter = new Sorter("Name", SortDirection.Ascending);
            }

            //--- initialise the service
            ICategoryService service = Global.IoC.Container.Resolve<ICategoryService>();

            // The service returns only the requested page, and sets _fetchCount through the out
            // parameter.
            IList<Category> categories = service.PageSort(pageIndex, pageSize, ModelBTGridView.PTSorter.Column, ModelBTGridView.PTSorter.GetDirection(), out _fetchCount);

            // Gives the grid the total count reported by the service, not the number of rows in
            // this page.
            ModelBTGridView.VirtualCount = _fetchCount;
            ModelBTGridView.DataSource = categories;
            ModelBTGridView.DataBind();
        }

        /// <summary>
        /// Header, footer and pager rows are skipped, so each search below runs once per data row.
        /// </summary>
        protected void ModelBTGridView_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                //--- serach in grid to find the delete image button & attach JavaScript delete confirm
                ImageButton _deleteBtn = e.Row.FindControl("DeleteImageButton") as ImageButton;
                // FindControl returns null when the row has no such button, and then the row is
                // left as it is.
                if (_deleteBtn != null)
                {
                    // The confirm phrase becomes client-side script that the browser runs on
                    // click, before the postback.
                    _deleteBtn.OnClientClick = Resources.Phrases.JavaScriptDeleteConfirm;
                }
            }
        }
        /// <summary>
        /// Both branches assume the command came from an ImageButton inside a grid row. Any other
        /// source fails the cast.
        /// </summary>
        protected void ModelBTGridView_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            // NamingContainer gives the row, and its RowIndex picks the matching entry in
            // DataKeys.
            GridViewRow _row;

            if (e.CommandName.Equals("Select"))//Select Button Clicked
            {
                //--- fetch the row that was clicked
                _row = ((GridViewRow)((ImageButton)e.CommandSource).NamingContainer);

                // For a row keyed 7, this builds CategoryDetail.aspx?id=7, using the GENERIC_ID
                // parameter name.
                string _detailUrl = BTHttpApplication.AppPaths.CategoryDetail + "?" + BTHttpApplication.UrlParam.GENERIC_ID + "=" + ModelBTGridView.DataKeys[_row.RowIndex].Value.ToString();
                // Redirect with the default arguments ends the response, so nothing after this
                // runs for the request.
                Response.Redirect(_detailUrl);
            }
            else if (e.CommandName.Equals("Delete"))//Delete Button Clicked
            {
                //--- fetch the row that was clicked
                _row = ((GridViewRow)((ImageButton)e.CommandSource).NamingContainer);

                try
                {
                    // The key is converted to int because DeleteObject takes an int id.
                    int _entityID = Convert.ToInt32(ModelBTGridView.DataKeys[_row.RowIndex].Value);

                    //--- initialise the service
                    ICategoryService service = Global.IoC.Container.Resolve<ICategoryService>();

                    // If this throws a BugTrackerException, the success message and rebind below
                    // are skipped.
                    service.DeleteObject(_entityID);

                    ActionInfoBox.Text = Resources.Phrases.DeleteSuccessful;
                    ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;

                    // Rebinding from page 0 keeps the grid from showing a page that no longer
                    // exists after the delete.
                    BindData(0, this.ModelBTGridView.PageSize);
                }
                catch (BugTrackerException ex)
                {
                    // Only BugTrackerException lands here. Its message is shown as an error.
                    SetInfoBoxError(ex.Message);
                    return;
                }
            }
        }
        /// <summary>
        /// GridView raises RowDeleting for a command named Delete and throws if no handler is
        /// attached. This empty body lets the deletion in RowCommand stand alone.
        /// </summary>
        protected void ModelBTGridView_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
        {
        }
        #endregion

        protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
        {
            // Gives no id query parameter, unlike the Select redirect.
            string _detailUrl = BTHttpApplication.AppPaths.CategoryDetail;
            Response.Redirect(_detailUrl);
        }
    }
}
