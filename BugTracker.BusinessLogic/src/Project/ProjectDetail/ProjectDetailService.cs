/*
 * Holds a required BugTrackerEntities context for project details. The constructor throws
 * ArgumentNullException on null and stores the context privately. The class defines no operations
 * of its own that use it.
 */
using System;
using BugTracker.BusinessEntities.Entities.Project;
using BugTracker.DataAccess.Data;
using System.Linq.Dynamic;

namespace BugTracker.BusinessLogic.Project.ProjectDetail
{
    /// <summary>
    /// ProjectDetail Service
    /// </summary>
    public class ProjectDetailService : IProjectDetailService
    {
        private BugTrackerEntities db = null;

        /// <summary>
        /// Constructor with DataContext injected
        /// </summary>
        /// <param name="db">The DataContext.</param>
        /// <exception cref="System.ArgumentNullException">db</exception>
        public ProjectDetailService(BugTrackerEntities db)
        {
            if (db == null)
                throw new ArgumentNullException("db");

            this.db = db;
        }
    } //End of class
}
