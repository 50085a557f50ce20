/*
 * Shows a paged, sorted grid of active issues. The list is limited to the session's current
 * project when one is selected, and shows active issues from all projects otherwise. Page_Load
 * binds the first page once. Each pager event rebinds the requested page through BindData, which
 * fetches only that page plus the total row count.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Unity;
using BugTracker.BTGridView;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.BusinessLogic.Issue;
using BugTracker.WebUX.WebCode;

namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCIssueActiveList : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The subscription is made on every request, postbacks included, because event
            // handlers are not kept between requests; otherwise page changes would go unhandled.
            ModelBTGridView.BTGridViewPageIndexChanging += OnPageIndexChanged;
            if (!Page.IsPostBack)
            {
                BindData(0, ModelBTGridView.PageSize);
            }
        }

        private void OnPageIndexChanged(object sender, BTPagerEventArgs e)
        {
            BindData(e.PageIndex, ModelBTGridView.PageSize);
        }

        private void BindData(int pageIndex, int pageSize)
        {
            int total = 0; // Total number of rows
            // Sorting falls back to Name ascending the first time; after that the grid's own
            // sorter is reused.
            if (null == ModelBTGridView.PTSorter)
            {
                ModelBTGridView.PTSorter = new Sorter("Name", SortDirection.Ascending);
            }
            // GetValueOrDefault gives 0 when no project is set, but then the else branch ignores
            // this filter. Example: with ProjectID 7 the filter reads "it.ProjectID = 7 AND
            // it.IsActive = True".
            string where = "it.ProjectID = " + BTSession.ProjectID.GetValueOrDefault().ToString();
            where += " AND it.IsActive = True";

            string order = "it." + ModelBTGridView.PTSorter.Column + " " + ModelBTGridView.PTSorter.GetDirection();

            if (BTSession.ProjectID.HasValue && 0 != BTSession.ProjectID)
            {
                // The total from the out parameter counts all matching rows, not just this page.
                IList<Issue> list = Global.IoC.Container.Resolve<IIssueService>().PageSortWhere(pageIndex, pageSize, where, order, out total);
                // Update GridView
                ModelBTGridView.VirtualCount = total;
                ModelBTGridView.DataSource = list;
                ModelBTGridView.DataBind();
            }
            else
            {
                IList<Issue> list = Global.IoC.Container.Resolve<IIssueService>().PageSortWhere(pageIndex, pageSize, "it.IsActive = True", order, out total);
                // Update GridView
                ModelBTGridView.VirtualCount = total;
                ModelBTGridView.DataSource = list;
                ModelBTGridView.DataBind();
            }
        }
    }
}
