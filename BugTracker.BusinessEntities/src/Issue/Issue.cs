/*
 * Holds one issue: its name, description and comments, Int32 keys among them ones typed like those
 * of the priority, status, resolution, Reproduced and Project entities, assignee and reporter
 * keys, optional report and resolution times, and the shared flag and audit fields. No property
 * checks its input, so consistency between keys, dates and flags rests with the callers.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    public partial class Issue : BaseEntity
    {
        public Int32 IssueID
        {
            get;
            set;
        }

        public Int32 CategoryID
        {
            get;
            set;
        }

        public String Name
        {
            get;
            set;
        }

        public String Description
        {
            get;
            set;
        }

        public Int32 IssueTypeID
        {
            get;
            set;
        }

        public Int32 IssuePriorityTypeID
        {
            get;
            set;
        }

        public Int32 IssueStatusTypeID
        {
            get;
            set;
        }

        public Int32 IssueAssigneeID
        {
            get;
            set;
        }

        public Int32 ProjectID
        {
            get;
            set;
        }

        public String Comments
        {
            get;
            set;
        }

        public Int32 IssueSeverityTypeID
        {
            get;
            set;
        }

        public Int32 IssueResolutionTypeID
        {
            get;
            set;
        }

        public Int32 ReproducedID
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable unlike CreatedOn, so an issue can exist with no report time; ResolvedOn is
        /// nullable in the same way, and nothing here requires ResolvedOn to come after ReportedOn.
        /// </summary>
        public DateTime? ReportedOn
        {
            get;
            set;
        }

        public Int32 ReportedByID
        {
            get;
            set;
        }

        public DateTime? ResolvedOn
        {
            get;
            set;
        }

        public Boolean IsActive
        {
            get;
            set;
        }

        public Boolean IsDeleted
        {
            get;
            set;
        }

        public Guid RowGuid
        {
            get;
            set;
        }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// A Guid user key held alongside the Int32 ReportedByID and IssueAssigneeID; nothing here
        /// links the two kinds of key.
        /// </summary>
        public Guid UserId
        {
            get;
            set;
        }
    }
}
