/*
 * Holds a Reproduced lookup row whose ReproducedID has the type of Issue.ReproducedID, with a name
 * and the shared flag and audit fields but, unlike the other lookups, no image.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    public partial class Reproduced : BaseEntity
    {
        public Int32 ReproducedID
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
        /// Nothing here assigns it, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

    }

}
