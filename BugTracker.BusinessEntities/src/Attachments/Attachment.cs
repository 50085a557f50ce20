/*
 * Carries one attachment as settable properties on BaseEntity: a name, a content type, the raw
 * bytes and their length, a WorkLogID typed like WorkLog.WorkLogID, and the shared flag and audit
 * fields.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Attachments
{
    public partial class Attachment : BaseEntity
    {
        public Int32 AttachmentID
        {
            get;
            set;
        }

        public Int32 WorkLogID
        {
            get;
            set;
        }

        public String Name
        {
            get;
            set;
        }

        public String ContentType
        {
            get;
            set;
        }

        /// <summary>
        /// Set separately from ContentData, and nothing here keeps it equal to ContentData.Length.
        /// </summary>
        public Int32 ContentLength
        {
            get;
            set;
        }

        /// <summary>
        /// Stores the assigned array reference itself, not a copy.
        /// </summary>
        public Byte[] ContentData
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
