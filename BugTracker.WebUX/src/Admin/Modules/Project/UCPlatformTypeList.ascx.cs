#region USING DIRECTIVES

using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;

using Unity;
using BugTacker.Common;

using Resources;
using BugTracker.WebUX.WebCode;
using BugTracker.BusinessEntities;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic;
using BugTracker.Core;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.Core.Infrastructure;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.InfoBox;
using BugTracker.BTGridView;
using BugTracker.BusinessLogic.Project;
using BugTracker.BusinessEntities.Entities.Project;

#endregion

namespace BugTracker.WebUX.Admin.Modules.Project
{
	/// <summary>
	/// Code behind class for UCPlatformTypeList
	/// </summary>
	public partial class UCPlatformTypeList : System.Web.UI.UserControl
    {
        #region Page Load

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The pager handler is attached on every load, postbacks included, so page changes are
            // handled on any request.
            ModelBTGridView.BTGridViewPageIndexChanging += OnPageIndexChanged;

            // Only the first request binds page 0; later requests rebind from the pager and row
            // command handlers.
            if (!Page.IsPostBack)
            {
                // The second argument is the number of rows per page, taken from the grid's page
                // size.
                BindData(0, ModelBTGridView.PageSize);
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Sets the info box error.
        /// </summary>
        /// <param name="message">The message.</param>
        private void SetInfoBoxError(string message)
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }

        #endregion Helpers

        #region BIND DATA

        /// <summary>
        /// Called when [page index changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="BugTracker.BTGridView.BTPagerEventArgs"/> instance containing the event data.</param>
        private void OnPageIndexChanged(object sender, BTPagerEventArgs e)
        {
            BindData(e.PageIndex, ModelBTGridView.PageSize);
        }

        /// <summary>
        /// Binds the data.
        /// </summary>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageSize">The page size.</param>
        private void BindData(int pageIndex, int pageSize)
        {
            int virtualCount = 0;

            // Defaults to sorting by Name ascending the first time; a sorter already on the grid
            // is kept, so the chosen sort survives paging.
            if (ModelBTGridView.PTSorter == null)
            {
                ModelBTGridView.PTSorter = new Sorter("Name", SortDirection.Ascending);
            }

            // The service returns one page of rows and, through virtualCount, the total row count.
            IList<PlatformType> theModel =
                Global.IoC.Container.Resolve<IPlatformTypeService>().PageSort(pageIndex, pageSize,
                                                                   ModelBTGridView.PTSorter.Column,
                                                                   ModelBTGridView.PTSorter.GetDirection(),
                                                                   out virtualCount);

            // The total count lets the grid show pager links for every page while binding only the
            // current page's rows.
            ModelBTGridView.VirtualCount = virtualCount;
            ModelBTGridView.DataSource = theModel;
            ModelBTGridView.DataBind();
        }

        #endregion BIND DATA

        #region THEME

        /// <summary>
        /// Handles the RowDataBound event of the ModelBTGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void ModelBTGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Header, footer and pager rows are skipped by the row type check, since only data
                // rows hold these controls and a data item.
                ImageButton deleteImageButton = e.Row.FindControl("DeleteImageButton") as ImageButton;
                if (deleteImageButton != null)
                {
                    // The client confirmation runs before the postback; if the user cancels, no
                    // Delete command reaches the server.
                    deleteImageButton.OnClientClick = Phrases.JavaScriptDeleteConfirm;
                }

                Image typeImage = e.Row.FindControl("TypeImage") as Image;
                if (typeImage != null)
                {
                    // The image is served by the fetch handler with the object type in p1 and the
                    // platform type id in p2; for example, id 7 ends the url with "&p2=7".
                    typeImage.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler +
                                         String.Format("?p1={0}&p2={1}", (int) CommonRoutines.ImageAsset.PlatformType,
                                                       ((PlatformType) e.Row.DataItem).PlatformTypeID.ToString());
                }
            }
        }

        #endregion THEME

        #region CRUD

        /// <summary>
        /// Handles the RowCommand event of the ModelBTGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewCommandEventArgs"/> instance containing the event data.</param>
        protected void ModelBTGridView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.Equals("Select"))
            {
                // The command source is cast to ImageButton, so only image buttons may raise these
                // commands; its naming container is the row that holds it.
                GridViewRow theGridViewRow = (GridViewRow) ((ImageButton) e.CommandSource).NamingContainer;
                // The detail page reads the id from the "imageid" query key.
                string theUrl = BTHttpApplication.AppPaths.PlatformTypeDetail + "?imageid=" +
                                ModelBTGridView.DataKeys[theGridViewRow.RowIndex].Value.ToString();
                Response.Redirect(theUrl);
            }

            else if (e.CommandName.Equals("Delete"))
            {
                GridViewRow theGridViewRow = (GridViewRow) ((ImageButton) e.CommandSource).NamingContainer;
                try
                {
                    // The data key holds the platform type id of the clicked row.
                    int theKey = Convert.ToInt32(ModelBTGridView.DataKeys[theGridViewRow.RowIndex].Value);
                    IPlatformTypeService thePlatformTypeService = Global.IoC.Container.Resolve<IPlatformTypeService>();
                    thePlatformTypeService.DeleteObject(theKey);
                    ActionInfoBox.Text = Phrases.DeleteSuccessful;
                    ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.None;
                    // After a delete the grid returns to page 0, because the current page might no
                    // longer exist.
                    BindData(0, ModelBTGridView.PageSize);
                }
                catch (BugTrackerException bt)
                {
                    // Only BugTrackerException is shown in the action box; other exceptions
                    // propagate out of the page.
                    SetInfoBoxError(bt.Message);
                }
            }
            
        }

        /// <summary>
        /// Handles the RowDeleting event of the ModelBTGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewDeleteEventArgs"/> instance containing the event data.</param>
        protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            //this event has been handled at the GridView level, so do nothing here
        }

        #endregion CRUD

        #region ADD NEW

        /// <summary>
        /// Handles the Click event of the AddImageButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.ImageClickEventArgs"/> instance containing the event data.</param>
        protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
        {
            // Opening the detail page without an id puts it in adding mode.
            string theUrl = BTHttpApplication.AppPaths.PlatformTypeDetail;
            Response.Redirect(theUrl);
        }
        #endregion ADD NEW
    }
}
