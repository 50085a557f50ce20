/*
 * Shows issue severity types in a paged, sorted grid and lets an admin open, delete or add one. On
 * first load it binds page 0. Later page changes come through the grid's paging event and rebind
 * the requested page. Each data row gets a delete confirmation script and an icon URL. Select
 * redirects to the detail page with the row's key. Delete calls the service, shows the outcome in
 * the info box and rebinds from page 0.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Unity;

using BugTracker.BTGridView;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic.Issue;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.WebUX.WebCode;
using BugTacker.Common;

namespace BugTracker.WebUX.Admin.Modules.Issue
{
    public partial class UCIssueSeverityTypeList : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Subscribed on every request, postbacks included, because handlers attached to a
            // control instance do not carry over to the next request; without this, pager clicks
            // on a postback would never reach OnPageIndexChanged.
            ModelBTGridView.BTGridViewPageIndexChanging += new BTGridViewPageIndexChangingHandler(OnPageIndexChanged);

            if (!Page.IsPostBack)
            {
                BindData(0, ModelBTGridView.PageSize);
            }
        }

        private void SetInfoBoxError(string message)
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }

        // this will be called when user click on next, prev, first buttom
        private void OnPageIndexChanged(Object sender, BTPagerEventArgs e)
        {
            BindData(e.PageIndex, ModelBTGridView.PageSize);
        }

        /// <summary>
        /// The service returns one page of rows and reports the full row count through totalRows.
        /// </summary>
        private void BindData(int pageIndex, int pageSize)
        {
            int totalRows = 0;
            // Until a sorter exists the list sorts by Name ascending.
            if (ModelBTGridView.PTSorter == null) ModelBTGridView.PTSorter = new Sorter("Name", SortDirection.Ascending);
            IList<IssueSeverityType> Entities = Global.IoC.Container.Resolve<IIssueSeverityTypeService>().PageSort(pageIndex, pageSize,
                                ModelBTGridView.PTSorter.Column, ModelBTGridView.PTSorter.GetDirection(), out totalRows);
            // The grid gets the full row count next to the single page of rows it binds, so it has
            // the total as well as the current page.
            ModelBTGridView.VirtualCount = totalRows;

            ModelBTGridView.DataSource = Entities;
            ModelBTGridView.DataBind();
        }

        protected void ModelBTGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton deleteImageButton = e.Row.FindControl("DeleteImageButton") as ImageButton;
                if (deleteImageButton != null)
                {
                    // OnClientClick runs in the browser before the postback, so the delete only
                    // posts if the confirmation script allows it.
                    deleteImageButton.OnClientClick = Resources.Phrases.JavaScriptDeleteConfirm;
                }

                // Rows are cast to IssueSeverityType because BindData binds a list of that type.
                Image typeImage = e.Row.FindControl("TypeImage") as Image;
                if (typeImage != null)
                {
                    // The icon is served by the image handler, with p1 fixed at IssueSeverity and p2
                    // set to the row's IssueSeverityTypeID.
                    typeImage.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + string.Format(@"?p1={0}&p2={1}", (int)CommonRoutines.ImageAsset.IssueSeverity,
                    ((IssueSeverityType)e.Row.DataItem).IssueSeverityTypeID.ToString());
                }
            }

        }

        protected void ModelBTGridView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            GridViewRow row;
            if (e.CommandName.Equals("Select"))
            {
                // The ImageButton's NamingContainer is its GridViewRow, whose RowIndex picks the
                // matching entry in DataKeys.
                row = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;

                // The row key travels to the detail page in the "imageid" query parameter.
                string queryStr = BTHttpApplication.AppPaths.IssueSeverityTypeDetail + "?imageid=" + ModelBTGridView.DataKeys[row.RowIndex].Value.ToString();
                Response.Redirect(queryStr);

            }
            else if (e.CommandName.Equals("Delete"))
            {
                row = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;
                try
                {
                    int id = Convert.ToInt32(ModelBTGridView.DataKeys[row.RowIndex].Value);
                    Global.IoC.Container.Resolve<IIssueSeverityTypeService>().DeleteObject(id);

                    ActionInfoBox.Text = Resources.Phrases.DeleteSuccessful;
                    ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
                    // Rebinding starts again at page 0, so the grid returns to the first page
                    // whatever page the delete came from.
                    BindData(0, ModelBTGridView.PageSize);
                }
                catch (BugTrackerException ex)
                {
                    // Only BugTrackerException is caught and shown; any other exception leaves the
                    // handler.
                    SetInfoBoxError(ex.Message);
                }

                
            }
        }

        /// <summary>
        /// A GridView raises RowDeleting for a Delete command and throws if no handler and no data
        /// source control take it, so an empty handler is enough; the deletion itself is done in
        /// RowCommand.
        /// </summary>
        protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {

        }



        protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
        {
            string queryStr = BTHttpApplication.AppPaths.IssueSeverityTypeDetail;
            // No query parameter is added here, unlike the Select path.
            Response.Redirect(queryStr);
        }
    }
}
