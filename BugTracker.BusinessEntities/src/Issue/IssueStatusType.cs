/*
 * Holds a status lookup row whose IssueStatusTypeID has the same type as Issue.IssueStatusTypeID,
 * with a name, optional image bytes and the shared flag and audit fields.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    public partial class IssueStatusType : BaseEntity
    {
        public Int32 IssueStatusTypeID
        {
            get;
            set;
        }

        public String Name
        {
            get;
            set;
        }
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

        /// <summary>
        /// Nothing here assigns it, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

    }
}
