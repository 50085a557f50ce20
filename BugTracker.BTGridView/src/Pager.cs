/*
 * Stores a page count and a zero-based page index, set only by the constructor, and derives from
 * them whether a next or previous page exists.
 */
using System;
using BugTracker.Core.Infrastructure.Interfaces;


namespace BugTracker.BTGridView
{
    [Serializable]
    public sealed class Pager:IPager
    {
        private Int32 pageCount = 0;
        private Int32 pageIndex = 0;

        public Pager(){}
        public Pager(Int32 pageCount,Int32 pageIndex)
        {
            this.pageCount = pageCount;
            this.pageIndex = pageIndex;
        }
        #region IPager Members
        public Int32 PageCount
        {
            get { return this.pageCount; }
        }

        public Int32 PageIndex
        {
            get { return this.pageIndex; }
        }

        public Boolean HasNextPage
        {
            get 
            {
                // With pageCount 3, indexes 0 and 1 have a next page and index 2 does not; a count
                // of 0 gives false for any non-negative index.
                return this.pageIndex < this.pageCount - 1;
            }
        }

        public Boolean HasPrevPage
        {
            get 
            {
                return this.pageIndex > 0;
            }
        }
        #endregion



    }
}
