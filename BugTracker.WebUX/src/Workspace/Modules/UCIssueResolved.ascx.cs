/*
 * Shows inactive issues in a paged, sorted BTGridView. The first load binds page 0, and each pager
 * event rebinds the requested page. BindData filters by the project in BTSession when one is set
 * and non-zero; otherwise it lists inactive issues from every project.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using BugTacker.Common;
using BugTracker.BTGridView;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic.Issue;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.InfoBox;
using BugTracker.WebUX.WebCode;
using Unity;
using Resources;

namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCIssueResolved : UserControl
    {
        protected BTGridView.BTGridView ModelBTGridView;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Attached on every request, postbacks included, because the handler is not kept
            // between requests.
            ModelBTGridView.BTGridViewPageIndexChanging += OnPageIndexChanged;

            if (!Page.IsPostBack)
            {
                BindData(0,ModelBTGridView.PageSize);
            }
        }

        private void OnPageIndexChanged(object sender, BTPagerEventArgs e)
        {
            BindData(e.PageIndex, ModelBTGridView.PageSize);
        }
       
        private void BindData(int pageIndex, int pageSize)
        {
            var recordCount = 0;

            // Without an earlier sort, the grid sorts by Name, ascending.
            if (ModelBTGridView.PTSorter == null)
            {
                ModelBTGridView.PTSorter = new Sorter("Name", SortDirection.Ascending);
            }

            // A null ProjectID yields 0 here, but this filter is used only when ProjectID is
            // non-zero.
            var initialFilter = "it.ProjectID = " + BTSession.ProjectID.GetValueOrDefault().ToString() + " AND it.IsActive = False";

            var orderBy =  "it."+ ModelBTGridView.PTSorter.Column +" "+ ModelBTGridView.PTSorter.GetDirection();

            // Not home
            if (BTSession.ProjectID.HasValue && BTSession.ProjectID.Value != 0)
            {
                // The service returns one page, and recordCount gets the total match count;
                // VirtualCount lets the pager span all matches.
                var records = Global.IoC.Container.Resolve<IIssueService>().PageSortWhere(pageIndex, pageSize, initialFilter, orderBy, out recordCount);
                ModelBTGridView.VirtualCount = recordCount;
                ModelBTGridView.DataSource = records;
                ModelBTGridView.DataBind();
            }
            else
            {
                // With no project, or project 0, only the IsActive filter applies.
                var records = Global.IoC.Container.Resolve<IIssueService>().PageSortWhere(pageIndex, pageSize, "it.IsActive = False", orderBy, out recordCount);
                ModelBTGridView.VirtualCount = recordCount;
                ModelBTGridView.DataSource = records;
                ModelBTGridView.DataBind();
            }
        }
    }
}
