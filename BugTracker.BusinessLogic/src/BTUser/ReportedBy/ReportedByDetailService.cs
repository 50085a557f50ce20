/*
 * Holds a required BugTrackerEntities context for reported-by details. The constructor throws
 * ArgumentNullException on null and keeps the context in a private field. The class defines no
 * operations of its own that use it.
 */
using System;
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.DataAccess.Data;
using System.Linq.Dynamic;

namespace BugTracker.BusinessLogic.BTUser.ReportedBy
{
    /// <summary>
    /// ReportedByDetail Service
    /// </summary>
    public class ReportedByDetailService : IReportedByDetailService
    {
        private BugTrackerEntities db = null;

        /// <summary>
        /// Constructor with DataContext injected
        /// </summary>
        /// <param name="db">The DataContext.</param>
        /// <exception cref="System.ArgumentNullException">db</exception>
        public ReportedByDetailService(BugTrackerEntities db)
        {
            if (db == null)
                throw new ArgumentNullException("db");

            this.db = db;
        }
    } //End of class
}
