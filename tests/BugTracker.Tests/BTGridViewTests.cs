/*
 * Checks BTGridView's virtual paging and sorting without a page: the page count from VirtualCount,
 * the Pager's last-page rule, and that sorting re-requests the current virtual page.
 */
using System.Web.UI.WebControls;
using BugTracker.BTGridView;
using Xunit;

namespace BugTracker.Tests
{
    public class BTGridViewTests
    {
        private class Grid : BTGridView.BTGridView
        {
            /// <summary>
            /// Exposes the protected OnSorting so a sort can be raised without a postback.
            /// </summary>
            public void Sort(string column) { OnSorting(new GridViewSortEventArgs(column, SortDirection.Ascending)); }
        }

        [Fact]
        public void PageCount_ComesFromVirtualCount()
        {
            var grid = new Grid { AllowPaging = true, PageSize = 10, VirtualCount = 21 };
            // 21 rows at 10 per page make two full pages and one holding a single row, so 3.
            Assert.Equal(3, grid.PageCount);
        }

        [Fact]
        public void Pager_HasNoNextPageOnTheLastPage()
        {
            Assert.True(new Pager(3, 1).HasNextPage);
            // With 3 pages the indexes are zero-based, so index 2 is the last and has no next
            // page.
            Assert.False(new Pager(3, 2).HasNextPage);
        }

        [Fact]
        public void Sorting_ReloadsTheCurrentVirtualPage()
        {
            var grid = new Grid { VirtualIndex = 2 };
            int loaded = -1;
            grid.BTGridViewPageIndexChanging += (s, e) => loaded = e.PageIndex;
            grid.Sort("Name");
            Assert.Equal(2, loaded);
            Assert.Equal("Name", grid.PTSorter.Column);
        }
    }
}
