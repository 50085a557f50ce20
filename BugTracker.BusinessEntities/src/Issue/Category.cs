/*
 * Holds one issue category as a plain data record on BaseEntity; every property is an
 * auto-property with no checks, so any value, a null Name included, is stored exactly as assigned.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    /// <summary>
    /// Issue.CategoryID refers to Category, which, like Reproduced, has no Image.
    /// </summary>
    public partial class Category : BaseEntity
    {
        public Int32 CategoryID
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

        /// <summary>
        /// IsActive and IsDeleted are separate flags, and nothing in this class keeps them
        /// consistent with each other.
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
