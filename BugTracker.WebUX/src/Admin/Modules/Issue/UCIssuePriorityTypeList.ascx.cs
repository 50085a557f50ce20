/*
 * Lists issue priority types in a paged, sorted grid that fetches one page at a time from the
 * service, and lets the user open, add or delete entries. Page_Load hooks the pager event on every
 * request, and the first load binds page 0; later page changes rebind with the new index. Row
 * commands read the row's ID from DataKeys, and delete results or errors appear in ActionInfoBox.
 */
using System;
using System.Collections.Generic;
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
    public partial class UCIssuePriorityTypeList : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Attached on every request, postbacks included, because event handlers are not kept
            // between requests.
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

        private void OnPageIndexChanged(Object sender, BTPagerEventArgs e)
        {
            BindData(e.PageIndex, ModelBTGridView.PageSize);
        }

        private void BindData(int pageIndex, int pageSize)
        {
            int totalRows = 0;
            // Sorts ascending by Name when no sorter is set yet; a sorter that is already set is
            // kept, so paging keeps the chosen order.
            if (ModelBTGridView.PTSorter == null) ModelBTGridView.PTSorter = new Sorter("Name", SortDirection.Ascending);
            // The service returns only the requested page and reports the full row count through
            // totalRows. VirtualCount gets that count even though DataSource holds a single page.
            IList<IssuePriorityType> Entities = Global.IoC.Container.Resolve<IIssuePriorityTypeService>().PageSort(pageIndex, pageSize,
                                ModelBTGridView.PTSorter.Column, ModelBTGridView.PTSorter.GetDirection(), out totalRows);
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
                    // Attaches the confirm script from the resources to the button's client-side
                    // click.
                    deleteImageButton.OnClientClick = Resources.Phrases.JavaScriptDeleteConfirm;
                }

                Image typeImage = e.Row.FindControl("TypeImage") as Image;
                if (typeImage != null)
                {
                    // The image comes from the image handler, with p1 set to the asset kind as an
                    // int and p2 set to this row's priority type ID, e.g. ID 7 gives "?p1=<asset
                    // int>&p2=7".
                    typeImage.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + string.Format(@"?p1={0}&p2={1}", (int)CommonRoutines.ImageAsset.IssuePriority,
                    ((IssuePriorityType)e.Row.DataItem).IssuePriorityTypeID.ToString());
                }
            }
        }

        protected void ModelBTGridView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            GridViewRow row;
            if (e.CommandName.Equals("Select"))
            {
                // The clicked button's NamingContainer is its grid row. The row index picks the
                // data key (the ID), which is passed as the imageid parameter.
                row = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;
                Response.Redirect(BTHttpApplication.AppPaths.IssuePriorityTypeDetail + "?imageid=" + ModelBTGridView.DataKeys[row.RowIndex].Value.ToString());
            }
            else if (e.CommandName.Equals("Delete"))
            {
                row = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;
                try
                {
                    int id = Convert.ToInt32(ModelBTGridView.DataKeys[row.RowIndex].Value);
                    Global.IoC.Container.Resolve<IIssuePriorityTypeService>().DeleteObject(id);

                    ActionInfoBox.Text = Resources.Phrases.DeleteSuccessful;
                    ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
                    // Rebinds from page 0 so the grid no longer shows the deleted row.
                    BindData(0, ModelBTGridView.PageSize);
                }
                catch (BugTrackerException ex)
                {
                    SetInfoBoxError(ex.Message);
                }
            }
        }

        protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
        }

        protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect(BTHttpApplication.AppPaths.IssuePriorityTypeDetail);
        }
    }
}
