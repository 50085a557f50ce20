/*
 * Holds a priority lookup row whose IssuePriorityTypeID has the same type as
 * Issue.IssuePriorityTypeID, with a name, optional image bytes and the shared flag and audit
 * fields.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    public partial class IssuePriorityType : BaseEntity
    {
        public Int32 IssuePriorityTypeID
        {
            get;
            set;
        }

        public String Name
        {
            get;
            set;
        }
        /// <summary>
        /// Keeps the assigned array reference as given, or null when none is set.
        /// </summary>
        public Byte[] Image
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

    }
}
