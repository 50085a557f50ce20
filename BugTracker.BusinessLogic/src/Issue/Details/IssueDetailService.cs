/*
 * Holds the BugTrackerEntities context for issue-detail work; the constructor requires a non-null
 * context and stores it in db.
 */
using System;
using BugTracker.BusinessEntities.Entities.Attachments;
using BugTracker.BusinessEntities.Entities.Issue.Details;
using BugTracker.Core.Infrastructure;
using BugTracker.DataAccess.Data;

namespace BugTracker.BusinessLogic.Issue.Details
{
    #region Start

    #region Not Touch

    public class IssueDetailService : IIssueDetailService
    {
        #region Private _queryable

        private BugTrackerEntities db = null;

        #endregion

        #region Start Do not touch

        public IssueDetailService(BugTrackerEntities db)
        {
            // Checking here means the class's members can use db without testing it for null
            // again.
            if (db == null) throw new ArgumentNullException("db");
            this.db = db;
        }
        #endregion
    }

    #endregion
}
#endregion
