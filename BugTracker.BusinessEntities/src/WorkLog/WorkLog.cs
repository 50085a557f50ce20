/*
 * Holds one work log entry: an IssueID, an entry date, detail text, hours worked and a Guid user
 * key, plus the shared flag and audit fields; Attachment.WorkLogID has the type of WorkLogID.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.WorkLog
{
    public partial class WorkLog : BaseEntity
    {
        public Int32 WorkLogID
        {
            get;
            set;
        }

        /// <summary>
        /// Issue can have many WorkLogs. Hence Foreign Key is here for Issue
        /// </summary>
        public Int32 IssueID
        {
            get;
            set;
        }

        public DateTime EntryDate
        {
            get;
            set;
        }

        public String Detail
        {
            get;
            set;
        }

        /// <summary>
        /// Decimal keeps fractions exact, e.g. 0.1 plus 0.2 hours sums to exactly 0.3; no range or
        /// sign is checked.
        /// </summary>
        public Decimal WorkHours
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

        public Guid UserId
        {
            get;
            set;
        }
    }
}
