/*
 * Describes a kind of issue by name and an optional image, as a partial data class over BaseEntity
 * with no logic.
 */
using BugTracker.Core.Infrastructure.Entities;
using System;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    public partial class IssueType : BaseEntity
    {
        #region Properties

        public Int32 IssueTypeID { get; set; }

        public String Name { get; set; }

        /// <summary>
        /// Raw image bytes; no format or size is checked here.
        /// </summary>
        public Byte[] Image { get; set; }

        public Boolean IsActive { get; set; }

        public Boolean IsDeleted { get; set; }

        public Guid RowGuid { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        #endregion
    }
}
