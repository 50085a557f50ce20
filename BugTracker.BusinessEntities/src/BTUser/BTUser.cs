/*
 * Holds a tracker user's identity, contact details and status flags as a partial data class over
 * BaseEntity, with no logic of its own.
 */
using BugTracker.Core.Infrastructure.Entities;
using System;

namespace BugTracker.BusinessEntities.Entities.BTUser
{
    public partial class BTUser : BaseEntity
    {
        #region Properties

        public Int32 BTUserID { get; set; }

        /// <summary>
        /// A Guid identity kept apart from the Int32 BTUserID; nothing in this class ties the two
        /// together or fills either.
        /// </summary>
        public Guid UserId { get; set; }

        public String FirstName { get; set; }

        public String LastName { get; set; }

        public String WorkPhone { get; set; }

        public String MobilePhone { get; set; }

        public String Email { get; set; }

        public String Detail { get; set; }

        public Boolean IsActive { get; set; }

        public Boolean IsDeleted { get; set; }

        public Guid RowGuid { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        #endregion
    }
}
