/*
 * Holds a build row whose BuildID has the type of Project.BuildID, with a name and the shared flag
 * and audit fields; it has no image property.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Project
{
    public partial class Build : BaseEntity
    {
        public Int32 BuildID
        {
            get;
            set;
        }

        public String Name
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
        /// No value is assigned here, and an unset DateTime reads as DateTime.MinValue.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

    }

}
