/*
 * Records who reported an issue, with contact details, a company and a user type, as a partial
 * data class over BaseEntity with no logic.
 */
using BugTracker.Core.Infrastructure.Entities;
using System;

namespace BugTracker.BusinessEntities.Entities.ReportedBy
{
    public partial class ReportedBy : BaseEntity
    {
        #region Properties

        public Int32 ReportedByID { get; set; }

        /// <summary>
        /// Like UserTypeID below, a plain Int32 key rather than an object reference; nothing here
        /// validates it.
        /// </summary>
        public Int32 CompanyID { get; set; }

        public String FirstName { get; set; }

        public String LastName { get; set; }

        public String WorkPhone { get; set; }

        public String MobilePhone { get; set; }

        public String Email { get; set; }

        public String Detail { get; set; }

        public Int32 UserTypeID { get; set; }

        public Boolean IsActive { get; set; }

        public Boolean IsDeleted { get; set; }

        public Guid RowGuid { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        #endregion
    }
}
