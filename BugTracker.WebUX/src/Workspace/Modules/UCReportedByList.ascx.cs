/*
 * Shows ReportedBy records in a paged, sorted grid, with company and user type images and
 * dropdowns on each row. Each row can be opened or deleted, and a button opens the detail page to
 * add a new record. Every request loads the full company and user type lists, and RowDataBound
 * filters them for each row. Grid data is fetched only on the first GET, on a page change and
 * after a delete. PageSort takes the page index, page size, sort column and direction, and returns
 * one page plus a count for the pager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Unity;
using BugTracker.BusinessEntities.Entities.Company;
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTacker.Common;
using BugTracker.WebUX.WebCode;
using BugTracker.BusinessLogic.BTUser;
using BugTracker.BusinessLogic.Company;
using BugTracker.BusinessEntities.Entities.ReportedBy;
using BugTracker.BusinessLogic.ReportedBy;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCReportedByList : System.Web.UI.UserControl 
    {
        //===============Resource objects
        IList<Company> companies = new List<Company>();
        /// <summary>
        /// Both lists are filled by LoadRepositories on every request and are read by RowDataBound
        /// while the grid binds.
        /// </summary>
        IList<UserType> userTypes = new List<UserType>();
        //========Events
        
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // The pager handler is attached on every request, postbacks included; otherwise page
            // changes would not reach BindData.
            ModelBTGridView.BTGridViewPageIndexChanging += OnPageIndexChanged;
            // The lists are loaded before any binding, because RowDataBound filters them during
            // DataBind.
            LoadRepositories();
            if (!Page.IsPostBack)
            {
                // On postbacks the grid is rebound only by paging or by a delete.
                BindData(0, ModelBTGridView.PageSize);
            }

        }
        //-------------------------------------- repository call
        private void LoadRepositories()
        {
            companies = Global.IoC.Container.Resolve<ICompanyService>().Load();
            userTypes = Global.IoC.Container.Resolve<IUserTypeService>().Load();
        }

        //-------------------------------------- information message display
        private void SetInfoBoxError(string message)
        {
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }

        //--------------------------------- pager
        private void OnPageIndexChanged(object sender, BTGridView.BTPagerEventArgs e)
        {
            BindData(e.PageIndex, ModelBTGridView.PageSize);
        }

        //--------------------------------- grid data call
        private void BindData(int pageIndex, int pageSize)
        {

            // PageSort fills this through out, and it becomes the grid's VirtualCount, which the
            // pager uses.
            int myCount=0;

            if (ModelBTGridView.PTSorter == null)
            {
                // When no sort has been chosen yet, the grid sorts by LastName ascending.
                ModelBTGridView.PTSorter = new BTGridView.Sorter("LastName", SortDirection.Ascending);
            }

                // The first page is index 0, as the calls with 0 show, so pageIndex 2 with
                // pageSize 10 asks for the third page of ten.
                var myData = Global.IoC.Container.Resolve<IReportedByService>().PageSort(pageIndex, 
                                                       pageSize, 
                                                       ModelBTGridView.PTSorter.Column,
                                                       ModelBTGridView.PTSorter.GetDirection(),
                                                       out myCount);
                //-------------set the grid properties based on pagination
                ModelBTGridView.VirtualCount = myCount;
                
                //-------Bind grid data
                ModelBTGridView.DataSource = myData;
                ModelBTGridView.DataBind();
           


        }

        //--------------------------Grid events
        protected void ModelBTGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            
            // Header, footer and pager rows have no data item, so only data rows are handled.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var btImageButtonDelete = (ImageButton)e.Row.FindControl("DeleteImageButton");
                if (btImageButtonDelete != null)
                {
                    // Attaches the confirm script from the resources to the delete button's client
                    // click.
                    btImageButtonDelete.OnClientClick = Resources.Phrases.JavaScriptDeleteConfirm;
                }
                //--dynamic image control
                Image CompanyImage = e.Row.FindControl("CompanyImage") as Image;
                if (CompanyImage != null)
                {
                    // The URL is the fetch handler plus FETCH_FORMAT, filled with the asset kind
                    // as an int and the row's CompanyID.
                    CompanyImage.ImageUrl =  BTHttpApplication.AppPaths.FetchImageHandler + String.Format(BTHttpApplication.UrlParam.FETCH_FORMAT, (int)CommonRoutines.ImageAsset.Company, ((ReportedBy)e.Row.DataItem).CompanyID.ToString());
                }

                
              

                //--create the dropdown lists
                //--get the correct options

                DropDownList CompanyDropDown = e.Row.FindControl("CompanyDropDown") as DropDownList;

                if (CompanyDropDown != null)
                {
                    // Each dropdown is bound to just the company matching the row, so it shows one
                    // entry, or none if that id is not in the list.
                    CompanyDropDown.DataSource = companies.Where(x => x.CompanyID == ((ReportedBy)e.Row.DataItem).CompanyID);
                    CompanyDropDown.DataBind();
                }

                Image UserImage = e.Row.FindControl("UserImage") as Image;
                if (UserImage != null)
                {
                    // This is built like the company image, but with the UserType asset kind and
                    // the row's UserTypeID.
                    UserImage.ImageUrl =  BTHttpApplication.AppPaths.FetchImageHandler + String.Format(BTHttpApplication.UrlParam.FETCH_FORMAT, (int)CommonRoutines.ImageAsset.UserType, ((ReportedBy)e.Row.DataItem).UserTypeID.ToString());
                }

                DropDownList UserTypeDropDown = e.Row.FindControl("UserTypeDropDown") as DropDownList;
                if (UserTypeDropDown != null)
                {
                    // The dropdown is filtered to the row's user type, like the company dropdown.
                    UserTypeDropDown.DataSource = userTypes.Where(x => x.UserTypeID == ((ReportedBy)e.Row.DataItem).UserTypeID );
                    UserTypeDropDown.DataBind();
                }

            }

        }

        //------------
        protected void ModelBTGridView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            
            if (e.CommandName.Equals("Select"))
            {
                // The button's NamingContainer is its GridViewRow, and its RowIndex picks the
                // matching DataKeys entry.
                GridViewRow myRow = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;
                var url = BTHttpApplication.AppPaths.ReportedByDetail + "?id=" + ModelBTGridView.DataKeys[myRow.RowIndex].Value.ToString();
                // Redirect(url) ends the response, so the Delete check below is not reached for a
                // select.
                Response.Redirect(url);
            }

            if (e.CommandName.Equals("Delete"))
            {
                GridViewRow myRow = (GridViewRow)(((ImageButton)e.CommandSource).NamingContainer);
                try
                {
                    var myid = Convert.ToInt32(ModelBTGridView.DataKeys[myRow.RowIndex].Value);
                    Global.IoC.Container.Resolve<IReportedByService>().DeleteObject(myid);
                    ActionInfoBox.Text = Resources.Phrases.DeleteSuccessful;
                    ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Success;
                    // After a delete the grid goes back to the first page.
                    BindData(0, ModelBTGridView.PageSize);
                }
                catch (BugTrackerException ex)
                {
                    SetInfoBoxError(ex.Message);
                }

            }
           
        }
        
        /// <summary>
        /// This handler is empty; the deletion itself happens in RowCommand.
        /// </summary>
        protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            
        }   

        protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
        {
            // The detail page is opened without an id, which is how a new record is added.
            var url = BTHttpApplication.AppPaths.ReportedByDetail;
            Response.Redirect(url);
        }
    }
}
