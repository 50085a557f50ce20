/*
 * Shows a paged, sortable grid of companies in which each row can be opened for editing or
 * deleted. Company types are loaded on every request, before any binding, so that each row can
 * show its own type. The grid is bound on the first request, on each page change, and again from
 * page 0 after a delete. Each binding asks the company service for only one page, plus the total
 * count. Select and Delete clicks arrive through RowCommand; the Add button goes to the detail
 * page with no id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using BugTracker.WebUX.WebCode;
using BugTacker.Common;
using Unity;
using BugTracker.BusinessEntities.Entities.Company;
using BugTracker.BusinessLogic.Company;
using BugTracker.BusinessLogic.Issue;
using Resources;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX.Admin.Modules.Company
{
    public partial class UCCompanyList : System.Web.UI.UserControl
    {

        /// <summary>
        /// Company types, refilled from the service on every Page_Load. RowDataBound reads them to
        /// fill each row's type drop-down.
        /// </summary>
        private IList<CompanyType> types = new List<CompanyType>();

        /// <summary>
        /// Turn on event OnPageIndexChanging handling.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The paging handler is attached on every request, postbacks included, because event
            // wiring does not survive between requests.
            ModelBTGridView.BTGridViewPageIndexChanging += new BugTracker.BTGridView.BTGridViewPageIndexChangingHandler(OnPageIndexChanged);
            // This must run before BindData, because binding raises RowDataBound, which reads the
            // types list.
            LoadRepositories();
            if (!this.Page.IsPostBack)
            {
                // Later requests get their rows from paging or delete handlers rather than from
                // here.
                BindData(0, ModelBTGridView.PageSize);
            }
        }

        /// <summary>
        /// Load repositories used by gridview.
        /// </summary>
        private void LoadRepositories()
        {
            // Resolves the service from the container on each call and copies all company types
            // into memory.
            var companyTypes = (from x in Global.IoC.Container.Resolve<ICompanyTypeService>().Load() select x);
            types = companyTypes.ToList();
        }
        
        /// <summary>
        /// Uses info box to show the meesage
        /// </summary>
        /// <param name="message">
        /// error message
        /// </param>
        private void SetInfoBoxError(string message)
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }


        /// <summary>
        /// Event hendler that is triggered when the user changes the page
        /// </summary>
        /// <param name="sender">
        /// object
        /// </param>
        /// <param name="e">
        /// event
        /// </param>
        private void OnPageIndexChanged(object sender, BugTracker.BTGridView.BTPagerEventArgs e)
        {
            // Only the page index changes; page size and the current sorter stay as they are.
            BindData(e.PageIndex, ModelBTGridView.PageSize);
        }

        /// <summary>
        /// Binds paging data.
        /// </summary>
        /// <param name="pageIndex">
        /// index of the page
        /// </param>
        /// <param name="pageSize">
        /// size of the page
        /// </param>
        private void BindData(int pageIndex, int pageSize)
        {
            int total = 0;
            if (ModelBTGridView.PTSorter == null)
            {
                // With no sorter set yet, the default is ascending by the Name column. Later
                // bindings keep whatever sorter the grid holds.
                ModelBTGridView.PTSorter = new BugTracker.BTGridView.Sorter("Name", SortDirection.Ascending);
            }
            // Only the requested page of rows comes back, and the out parameter returns the full
            // row count across all pages.
            IList<BugTracker.BusinessEntities.Entities.Company.Company> companies = (from x in Global.IoC.Container.Resolve<ICompanyService>().PageSort(pageIndex, pageSize, ModelBTGridView.PTSorter.Column, ModelBTGridView.PTSorter.GetDirection(), out total) select x).ToList();
            // Because the data source holds just one page, the grid is told the full count so its
            // pager can reach the other pages.
            ModelBTGridView.VirtualCount = total;
            ModelBTGridView.DataSource = companies;
            ModelBTGridView.DataBind();
        }

        protected void ModelBTGridView_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Each delete button gets the shared client-side confirm script, so a delete posts
                // back only after the user agrees.
                ImageButton btnDelete = e.Row.FindControl("DeleteImageButton") as ImageButton;
                if (btnDelete != null) { btnDelete.OnClientClick = Phrases.JavaScriptDeleteConfirm; }
                Image typeImage = e.Row.FindControl("TypeImage") as Image;
                // Builds the image handler URL from the company-type asset code (p1) and the row's
                // CompanyTypeID (p2).
                if (typeImage != null) typeImage.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + "?p1=" + (int)CommonRoutines.ImageAsset.CompanyType + "&p2=" + ((BugTracker.BusinessEntities.Entities.Company.Company)e.Row.DataItem).CompanyTypeID;
                DropDownList companyTypeDropDown = e.Row.FindControl("CompanyTypeDropDown") as DropDownList;
                if (companyTypeDropDown != null)
                {
                    // The drop-down gets only the types whose ID matches this row's company, so it
                    // lists that company's own type rather than every type.
                    companyTypeDropDown.DataSource = types.Where(x => x.CompanyTypeID == ((BugTracker.BusinessEntities.Entities.Company.Company)e.Row.DataItem).CompanyTypeID);
                    companyTypeDropDown.DataBind();
                }
            }
        }

        protected void ModelBTGridView_RowCommand(Object sender, GridViewCommandEventArgs e)
        {
            // If multiple ButtonField column fields are used, use the
            // CommandName property to determine which button was clicked.
            if (e.CommandName.Equals("Select"))
            {
                // Retrieve the row the clicked command button, which is stored
                // as the CommandSource in the GridViewCommandEventArgs.
                GridViewRow row = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;
                // Redirects to the company detail page with the row's data key as the imageid
                // value; a key of 7 gives "?imageid=7".
                string url = BTHttpApplication.AppPaths.CompanyDetail + "?imageid=" + ModelBTGridView.DataKeys[row.RowIndex].Value;
                Response.Redirect(url);
            }
            else if (e.CommandName.Equals("Delete"))
            {
                GridViewRow row = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;
                try
                {
                    // The data key is converted to an int before the service call; a key that is
                    // not a number throws here, outside the BugTrackerException catch.
                    int id = Convert.ToInt32(ModelBTGridView.DataKeys[row.RowIndex].Value);
                    Global.IoC.Container.Resolve<ICompanyService>().DeleteObject(id);
                    
                    ActionInfoBox.Text = Phrases.DeleteSuccessful;
                    ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;
                    // After a delete the grid is rebound from the first page, because the current
                    // page may now hold fewer rows or none.
                    BindData(0, ModelBTGridView.PageSize);
                    
                }
                catch (BugTrackerException x)
                {
                    // Only BugTrackerException is turned into an error message; any other
                    // exception propagates.
                    SetInfoBoxError(x.Message);
                }
            }
        }

        /// <summary>
        /// This gives the grid's built-in Delete command a RowDeleting handler. The delete itself
        /// happens in RowCommand.
        /// </summary>
        protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            
        }


        /// <summary>
        /// Adds new detail.
        /// </summary>
        /// <param name="sender">
        /// sender object
        /// </param>
        /// <param name="e">
        /// event
        /// </param>
        protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
        {
            // Opening the detail page with no imageid puts it in add mode.
            string url = BTHttpApplication.AppPaths.CompanyDetail;
            Response.Redirect(url);
        }
    }
}
