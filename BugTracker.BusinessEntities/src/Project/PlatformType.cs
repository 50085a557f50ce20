/*
 * Holds a platform type lookup row whose PlatformTypeID has the type of Project.PlatformTypeID,
 * with a name, optional image bytes and the shared flag and audit fields.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Project
{
    public partial class PlatformType : BaseEntity
    {
        public Int32 PlatformTypeID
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
        /// Null when no image is set; the array reference is kept as given, not copied.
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
