/*
 * Lists reproduced records in a paged, sortable grid. The first request binds page 0, and after
 * that the grid's pager event rebinds the requested page. Each bind asks IReproducedService for
 * one page in the current sort order. A row command either redirects to the detail page with the
 * row's key or deletes the row and rebinds the first page. The add button opens the detail page
 * with no id.
 */
using System;
using System.Web.UI.WebControls;

using Unity;

using BugTracker.InfoBox;
using BugTracker.BTGridView;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.WebUX.WebCode;
using BugTracker.BusinessLogic.Issue;
using BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.WebUX.Admin.Modules.Issue
{
    public partial class UCReproducedList : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Attached on every request, because handlers last only for the current request; on
            // postbacks, only this pager event rebinds the grid.
            ModelBTGridView.BTGridViewPageIndexChanging += OnPageIndexChanged;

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
        private void OnPageIndexChanged(object sender, BTPagerEventArgs e)
        {
            BindData(e.PageIndex, ModelBTGridView.PageSize);
        }
        /// <summary>
        /// The service returns one page and reports the full row count through vcount.
        /// </summary>
        private void BindData(int pageIndex, int pageSize)
        {
            int vcount = 0;

            if (ModelBTGridView.PTSorter == null)
            {
                // When no sort has been chosen yet, rows are sorted by Name in ascending order.
                ModelBTGridView.PTSorter = new BugTracker.BTGridView.Sorter("Name", SortDirection.Ascending);
            }
            IReproducedService service =
                Global.IoC.Container.Resolve<IReproducedService>();
            var GVData = (service.PageSort(pageIndex, 
                                     pageSize, 
                                     ModelBTGridView.PTSorter.Column, 
                                     ModelBTGridView.PTSorter.GetDirection(), out vcount));

            // VirtualCount takes the full row count, so the grid can page over all rows while
            // DataSource holds only the current page.
            ModelBTGridView.VirtualCount = vcount;
            ModelBTGridView.DataSource = GVData;
            ModelBTGridView.DataBind();
        }
        protected void ModelBTGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Header, footer and other non-data rows are skipped and get no confirmation
                // script.
                ImageButton b = e.Row.FindControl("DeleteImageButton") as ImageButton;

                if (b != null)
                {
                    // The confirmation script from resources becomes the button's client-side
                    // click handler and runs before the delete postback.
                    b.OnClientClick = Resources.Phrases.JavaScriptDeleteConfirm;
                }
            }
        }
        protected void ModelBTGridView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            GridViewRow r;

            if (e.CommandName.Equals("Select"))
            {
                // The clicked button's naming container is its row, and the row's index picks its
                // key from DataKeys.
                r = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;
                string url = BTHttpApplication.AppPaths.ReproducedDetail + "?id=" + ModelBTGridView.DataKeys[r.RowIndex].Value.ToString();
                Response.Redirect(url);
            }
            else if (e.CommandName.Equals("Delete"))
            {
                r = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;

                try
                {
                    int id = Convert.ToInt32(ModelBTGridView.DataKeys[r.RowIndex].Value);
                    IReproducedService service = Global.IoC.Container.Resolve<IReproducedService>();
                    service.DeleteObject(id);

                    ActionInfoBox.Text = Resources.Phrases.DeleteSuccessful;
                    ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;

                    // Rebinds from page 0, so after a delete the grid returns to the first page
                    // whatever page was shown.
                    BindData(0, ModelBTGridView.PageSize);
                }
                catch (BugTrackerException x)
                {
                    SetInfoBoxError(x.Message);
                }
            }
        }
        /// <summary>
        /// Deletion happens in RowCommand; this handler does nothing.
        /// </summary>
        protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
        }
        protected void AddImageButton_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Redirects without an id, unlike Select, which appends ?id= and the row key.
            string url = BTHttpApplication.AppPaths.ReproducedDetail;
            Response.Redirect(url);
        }
    }
}
