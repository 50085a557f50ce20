/*
 * Lists versions in a paged grid backed by IVersionService.PageSort, resolved through the Unity
 * container, so only one page of rows is fetched per bind. The pager event is rewired on every
 * load, while the first bind happens only on the initial request; later pages flow through
 * OnPageIndexChanged into BindData with the grid's current sort. Row commands redirect to the
 * version detail page with the row key as id, or delete that version, rebind from page 0 and
 * report in ActionInfoBox.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using BugTracker.WebUX.WebCode;
using BugTracker.BusinessEntities.Entities.Project;
using BugTracker.BusinessLogic.Project;
using BugTracker.BTGridView;
using Unity;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX.Admin.Modules.Project
{
    public partial class UCVersionList : System.Web.UI.UserControl
    {
        #region Method

        protected void Page_Load(object sender, EventArgs e)
        {
            // Code-attached handlers are lost between requests, so this must run on postbacks too
            // or page changes would never reach BindData.
            ModelBTGridView.BTGridViewPageIndexChanging += new BTGridViewPageIndexChangingHandler(OnPageIndexChanged);

            if (!this.Page.IsPostBack)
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

        void OnPageIndexChanged(object sender, BTGridView.BTPagerEventArgs e)
        {
            BindData(e.PageIndex, ModelBTGridView.PageSize);

        }

        private void BindData(int pageIndex, int pageSize)
        {
            //Determine page count 
            int virtualCount = 0;

            if (ModelBTGridView.PTSorter == null)
            {
                // Applied only when the grid has no sorter yet; after that, the grid's own column
                // and direction are passed to the service unchanged.
                ModelBTGridView.PTSorter = new Sorter("Name"
                    , SortDirection.Ascending);
            }
            //Request Data
            IVersionService svcVersion = Global.IoC.Container.Resolve<IVersionService>();
            // Version is fully qualified because the using of System would otherwise make the name
            // clash with System.Version.
            IList<BugTracker.BusinessEntities.Entities.Project.Version> versions = svcVersion.PageSort(pageIndex, pageSize
                    , ModelBTGridView.PTSorter.Column, ModelBTGridView.PTSorter.GetDirection(), out virtualCount);

            // The total count from the service, not the size of the fetched page, goes to
            // VirtualCount so the grid can page over all versions.
            ModelBTGridView.VirtualCount = virtualCount;
            //Bind Data
            ModelBTGridView.DataSource = versions;
            ModelBTGridView.DataBind();

        }

        protected void ModelBTGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton deleteImageButton = e.Row.FindControl("DeleteImageButton") as ImageButton;

                if (deleteImageButton != null)
                {
                    // Each data row's delete button gets the confirmation script from the
                    // resources; other row types have no such button and are skipped.
                    deleteImageButton.OnClientClick = Resources.Phrases.JavaScriptDeleteConfirm;
                }
            }
        }

        protected void ModelBTGridView_RowCommand(object sender, GridViewCommandEventArgs e)
        {

            if (e.CommandName.Equals("Select")) //Select in the BTGridView
            {
                // The row is found through the clicked button's NamingContainer, and its RowIndex
                // selects the version id in DataKeys.
                GridViewRow gvrow = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;
                string url = BTHttpApplication.AppPaths.VersionDetail
                    + "?id=" + ModelBTGridView.DataKeys[gvrow.RowIndex].Value.ToString();
                Response.Redirect(url);
            }

            if (e.CommandName.Equals("Delete"))//Delete by Command
            {
                GridViewRow gvrow = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;

                try
                {
                    //Get the key
                    int key = Convert.ToInt32(ModelBTGridView.DataKeys[gvrow.RowIndex].Value);

                    IVersionService svcVersion = Global.IoC.Container.Resolve<IVersionService>();

                    svcVersion.DeleteObject(key);

                    ActionInfoBox.Text = Resources.Phrases.DeleteSuccessful;
                    ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;

                    // The grid returns to page 0 after a delete, because the current page may no
                    // longer hold any rows.
                    BindData(0, ModelBTGridView.PageSize);
                }
                catch (BugTrackerException ex) //Model Know the Exception
                {
                    // Business-layer errors become an error message; exceptions of other types are
                    // not caught here.
                    SetInfoBoxError(ex.Message);
                }
            }


        }

        /// <summary>
        /// GridView raises RowDeleting after RowCommand for a Delete command and throws if it is
        /// unhandled with no data source control attached, so this empty handler is required.
        /// </summary>
        protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            //Revision does nothing
            //Do Nothing
        }

        #endregion

        #region Events

        protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
        {

            // The detail URL is opened without an id, which asks the detail page for a new
            // version.
            string url = BTHttpApplication.AppPaths.VersionDetail;

            Response.Redirect(url);

        }

        #endregion
    }
}
