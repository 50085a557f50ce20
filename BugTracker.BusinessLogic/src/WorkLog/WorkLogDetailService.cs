/*
 * Returns one page of non-deleted work logs, each joined to its issue so the page carries the
 * issue's name. The constructor takes and checks the BugTrackerEntities context that the query
 * reads. The filter and sort arrive as strings that System.Linq.Dynamic parses at run time, so a
 * malformed expression throws at run time and not at compile time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using BugTracker.BusinessEntities.Entities.WorkLog;
using BugTracker.DataAccess.Data;
namespace BugTracker.BusinessLogic.WorkLog
{
    #region Start

    public class WorkLogDetailService : IWorkLogDetailService
    {
        #region Private _queryable

        private BugTrackerEntities db = null;

        #endregion

        #region Start Do not touch

        public WorkLogDetailService(BugTrackerEntities db)
        {
            if (db == null) throw new ArgumentNullException("db");
            this.db = db;          
        }

        #endregion

        #region Public Def

        /// <summary>
        /// pageIndex counts from zero: with pageIndex 2 and pageSize 10, Skip passes over 20
        /// entries and Take returns entries 21 to 30 of the filtered, sorted set.
        /// </summary>
        public IList<BugTracker.BusinessEntities.Entities.WorkLog.WorkLogDetail> PageSortWhere(int pageIndex, int pageSize, string whereClause, string whereParam, string sortExpression, 
               out int count)
        {

            // The inner join drops any work log whose IssueID matches no issue, and soft-deleted
            // logs are removed before the caller's filter runs.
            var results = (from models in db.WorkLogs
                           join issues in db.Issues on models.IssueID equals issues.IssueID
                           where models.IsDeleted == false
                           select new WorkLogDetail()
                           {
                               WorkLogID = models.WorkLogID,
                               IssueID = models.IssueID,
                               EntryDate = models.EntryDate,
                               Detail = models.Detail,
                               WorkHours = models.WorkHours,
                               IsActive = models.IsActive,
                               IsDeleted = models.IsDeleted,
                               RowGuid = models.RowGuid,
                               CreatedOn = models.CreatedOn, 
                               ModifiedOn = models.ModifiedOn,
                               UserId = models.UserId,
                               IssueName = issues.Name
                               
                           });

            // Counts the entries that whereClause keeps, with whereParam as its @0.
            var filtered = results.Where(whereClause, whereParam);
            // count is taken before paging, so it is the total of matching entries and not the
            // size of the returned page.
            count = filtered.Count();

            // Sorting comes before Skip and Take so that each page is cut from one fixed order;
            // sortExpression is a Dynamic LINQ string such as "EntryDate desc".
            return filtered
                .OrderBy(sortExpression)
                .Skip(pageIndex * pageSize)
                .Take(pageSize)
                .ToList();
        }
        #endregion

        #region End Do not touch

        #endregion
    }
    #endregion
}
