/*
 * Shows the signed-in user's work log entries in a paged, sorted grid, with select, delete and add
 * actions that lead to the work log detail page. Every request loads the full issue list.
 * RowDataBound filters that list so each row's dropdown gets its one matching issue. BindData
 * passes a user filter and a sort expression to IWorkLogService.PageSortWhere, which returns one
 * page and a count for the pager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic.Company;
using BugTracker.BusinessLogic.WorkLog;
using BugTracker.WebUX.WebCode;
using Unity;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTacker.Common;
using BugTracker.BusinessLogic.Issue;

namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCWorkLogList : System.Web.UI.UserControl 
    {
        //===============Resource objects
        IList<Issue> issue = new List<Issue>();
        
        //========Events
        
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Issues are loaded before binding, because RowDataBound reads them.
            LoadRepositories();
            ModelBTGridView.BTGridViewPageIndexChanging += OnPageIndexChanged;
            if (!Page.IsPostBack)
            {
                // On postbacks the grid is rebound only by paging or by a delete.
                BindData(0, ModelBTGridView.PageSize);
            }

        }
        //-------------------------------------- repository call
        private void LoadRepositories()
        {
            issue = Global.IoC.Container.Resolve<IIssueService>().Load();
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

          int myCount = 0;

          if (ModelBTGridView.PTSorter == null)
          {
            // When no sort has been chosen, the grid sorts by EntryDate ascending.
            ModelBTGridView.PTSorter = new BTGridView.Sorter("EntryDate", SortDirection.Ascending);
          }

          // The sort column and direction are joined into text as "it." + column + " " +
          // direction, so the column must name a property the query understands.
          var sortExpression = "it." + ModelBTGridView.PTSorter.Column + " " + ModelBTGridView.PTSorter.GetDirection();
          // The filter keeps rows whose UserId equals BTSecurity.GetUserId(), which is passed as
          // parameter @0 instead of being written into the filter text.
          var myData = Global.IoC.Container.Resolve<IWorkLogService>()
          .PageSortWhere(pageIndex,
                         pageSize,
                      "it.UserId=Guid(@0)",
                      BTSecurity.GetUserId(),
                      sortExpression,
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
            
            // Only data rows have a WorkLog data item to read.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var btImageButtonDelete = (ImageButton)e.Row.FindControl("DeleteImageButton");
                if (btImageButtonDelete != null)
                {
                    btImageButtonDelete.OnClientClick = Resources.Phrases.JavaScriptDeleteConfirm;
                }

                DropDownList IssueDropDown = e.Row.FindControl("IssueDropDown") as DropDownList;
                if (IssueDropDown  != null)
                {
                    // The dropdown gets only the issue whose IssueID matches the row's, so it
                    // shows one entry or none.
                    IssueDropDown.DataSource = issue.Where(x => x.IssueID== ((BugTracker.BusinessEntities.Entities.WorkLog.WorkLog)e.Row.DataItem).IssueID);
                    IssueDropDown.DataBind();
                }

 
            }

        }

        //------------
        protected void ModelBTGridView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            
            if (e.CommandName.Equals("Select"))
            {
                GridViewRow myRow = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;
                var url = BTHttpApplication.AppPaths.WorkLogDetail + "?id=" + ModelBTGridView.DataKeys[myRow.RowIndex].Value.ToString();
                // Redirect(url) ends the response, so the Delete check below is not reached for a
                // select.
                Response.Redirect(url);
            }

            if (e.CommandName.Equals("Delete"))
            {
                GridViewRow myRow = (GridViewRow)(((ImageButton)e.CommandSource).NamingContainer);
                try
                {
                    // The row's data key gives the id of the work log entry to delete.
                    var myid = Convert.ToInt32(ModelBTGridView.DataKeys[myRow.RowIndex].Value);
                    Global.IoC.Container.Resolve<IWorkLogService>().DeleteObject(myid);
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
        
        protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            
        }   

        protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
        {
            // The detail page is opened with no id, which is how a new entry is added.
            var url = BTHttpApplication.AppPaths.WorkLogDetail;
            Response.Redirect(url);
        }
    }
}
