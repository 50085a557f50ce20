/*
 * Holds the data of an issue severity type (numeric id, name, image bytes, active and deleted
 * flags, row Guid, creation and modification times); its [Serializable] attribute comes from the
 * other partial declaration.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    public partial class IssueSeverityType : BaseEntity
    {
        public Int32 IssueSeverityTypeID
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
        /// Raw bytes with no format check here; they stay null until assigned, since the property
        /// has no initializer.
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
