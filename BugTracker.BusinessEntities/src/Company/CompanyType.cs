/*
 * Holds a company type lookup row whose CompanyTypeID has the same type as Company.CompanyTypeID,
 * with a name, optional image bytes and the shared flag and audit fields.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Company
{
    public partial class CompanyType : BaseEntity
    {
        public Int32 CompanyTypeID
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
        /// Keeps whatever array reference is assigned, including null; no size or format is
        /// checked.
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
