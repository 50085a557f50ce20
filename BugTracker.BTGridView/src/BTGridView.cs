/*
 * Extends GridView for server-side paging and sorting. The page owner sets VirtualCount to the
 * total row count and binds only the current page's rows, while the grid keeps the page index and
 * sort state in ViewState across postbacks. Page clicks and sort clicks both end in the
 * BTGridViewPageIndexChanging event, and the owner handles it by fetching and binding the
 * requested page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracker.BTGridView {
	[ToolboxData("<{0}:BTGridView runat=server></{0}:BTGridView>")]
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
	public class BTGridView : GridView {
		private const string VIRTUAL_COUNT = "VIRTUAL_COUNT";
		private const string VIRTUAL_INDEX = "VIRTUAL_INDEX";
		private const string PAGER = "PAGER";
		private const string SORTER = "SORTER";

		public int VirtualCount {
			get {
				object value = ViewState[VIRTUAL_COUNT];
				// An unset count reads as 0, and PageCount then falls back to the base count.
				return value == null ? 0 : (int)value;
			}
			set {
				ViewState[VIRTUAL_COUNT] = value;
			}
		}

		public int VirtualIndex {
			get {
				object value = ViewState[VIRTUAL_INDEX];
				// An unset index reads as 0, the first page.
				return value == null ? 0 : (int)value;
			}
			set {
				ViewState[VIRTUAL_INDEX] = value;
			}
		}

		public Pager BTPager {
			get {
				return (Pager)ViewState[PAGER];
			}
			set {
				ViewState[PAGER] = value;
			}
		}

		public Sorter PTSorter {
			get {
				return (Sorter)ViewState[SORTER];
			}
			set {
				ViewState[SORTER] = value;
			}
		}

		private BTGridViewPageIndexChangingHandler PageIndexChangingHandler = null;
		/// <summary>
		/// Add and remove swap the delegate in a compare-exchange loop; if another thread changed
		/// the field between the read and the swap, the loop retries with the newer value so no
		/// subscription is lost.
		/// </summary>
		public event BTGridViewPageIndexChangingHandler BTGridViewPageIndexChanging {
			add {
				BTGridViewPageIndexChangingHandler oldHandler;
				BTGridViewPageIndexChangingHandler newHandler = PageIndexChangingHandler;

				do {
					oldHandler = newHandler;
					BTGridViewPageIndexChangingHandler combinedHandler = (BTGridViewPageIndexChangingHandler)Delegate.Combine(oldHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange(ref PageIndexChangingHandler, combinedHandler, oldHandler);
				}
				while (newHandler != oldHandler);
			}
			remove {
				BTGridViewPageIndexChangingHandler oldHandler;
				BTGridViewPageIndexChangingHandler newHandler = PageIndexChangingHandler;

				do {
					oldHandler = newHandler;
					BTGridViewPageIndexChangingHandler removedHandler = (BTGridViewPageIndexChangingHandler)Delegate.Remove(oldHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange(ref PageIndexChangingHandler, removedHandler, oldHandler);
				}
				while(newHandler != oldHandler);
			}
		}

		public void OnBTGridViewPageIndexChanging(object sender, BTPagerEventArgs e) {
			if (PageIndexChangingHandler != null) PageIndexChangingHandler(sender, e);
		}

		protected override void InitializePager(GridViewRow row, int columnSpan, PagedDataSource pagedDataSource)
		{
			if (AllowPaging)
			{
				// Custom paging lets the pager show enough pages for VirtualCount rows, with
				// VirtualIndex selected, even though the data source holds only one page of rows.
				pagedDataSource.AllowCustomPaging = true;
				pagedDataSource.VirtualCount = VirtualCount;
				pagedDataSource.CurrentPageIndex = VirtualIndex;
			}
			base.InitializePager(row, columnSpan, pagedDataSource);
		}

		/// <summary>
		/// The base method is not called, so GridView's own PageIndexChanging event does not fire;
		/// subscribers get the new index through BTGridViewPageIndexChanging instead.
		/// </summary>
		protected override void OnPageIndexChanging(GridViewPageEventArgs e) {
			VirtualIndex = e.NewPageIndex;
			PageIndex = e.NewPageIndex;
			OnBTGridViewPageIndexChanging(this, new BTPagerEventArgs(e.NewPageIndex));
		}

		protected override void OnSorting(GridViewSortEventArgs e) {
			// On the first sort the sorter starts from the event's direction, and the switch below
			// flips it at once.
			if (PTSorter == null) PTSorter = new Sorter(e.SortExpression, e.SortDirection);

			Sorter sorter = PTSorter;

			sorter.Column = e.SortExpression;

			switch (sorter.SortDirection) {
				case SortDirection.Ascending: sorter.SortDirection = SortDirection.Descending; break;
				case SortDirection.Descending: sorter.SortDirection = SortDirection.Ascending; break;
			}

			// Assigning through the setter sets the ViewState entry again so the changed sorter is
			// kept.
			PTSorter = sorter;

			// Raises the paging event with the unchanged index so the owner rebinds the same page
			// in the new order.
			OnBTGridViewPageIndexChanging(this, new BTPagerEventArgs(VirtualIndex));
		}

		// Mono counts pages from the bound rows before InitializePager applies VirtualCount.
		public override int PageCount {
			// Ceiling division: VirtualCount 45 and PageSize 10 give (45 + 9) / 10 = 5 pages.
			get { return AllowPaging && VirtualCount > 0 ? (VirtualCount + PageSize - 1) / PageSize : base.PageCount; }
		}

		// Every list rebinds page 1 after a delete, so the pager must mark page 1 too.
		protected override void OnRowCommand(GridViewCommandEventArgs e) {
			if (e.CommandName == "Delete") VirtualIndex = 0;
			base.OnRowCommand(e);
		}

		// Mono deletes after RowCommand rebinds the grid, so the row may be gone.
		public override void DeleteRow(int rowIndex) {
			if (rowIndex < Rows.Count) base.DeleteRow(rowIndex);
		}
	}
}
