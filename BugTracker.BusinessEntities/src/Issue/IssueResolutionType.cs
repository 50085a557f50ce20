/*
 * Holds a resolution lookup row whose IssueResolutionTypeID has the same type as
 * Issue.IssueResolutionTypeID, with a name, optional image bytes and the shared flag and audit
 * fields.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    public partial class IssueResolutionType : BaseEntity
    {
        public Int32 IssueResolutionTypeID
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

        /// <summary>
        /// Separate from IsActive; both default to false and nothing here ties them together.
        /// </summary>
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
