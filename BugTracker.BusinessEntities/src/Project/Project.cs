/*
 * Holds a project record: name and description strings, a PlatformTypeID and BuildID typed like
 * those keys on PlatformType and Build, a ProjectManagerID and VersionID, and the shared flag and
 * audit fields.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Project
{
    public partial class Project : BaseEntity
    {
        public Int32 ProjectID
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

        public Int32 PlatformTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Int32 keys with no nullable form, so a project with no manager, version or build still
        /// holds 0 in these fields.
        /// </summary>
        public Int32 ProjectManagerID
        {
            get;
            set;
        }

        public Int32 VersionID
        {
            get;
            set;
        }

        public Int32 BuildID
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
