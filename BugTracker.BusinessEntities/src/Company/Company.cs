/*
 * Holds a company record with name, description, address and phone strings, a CompanyTypeID typed
 * like CompanyType.CompanyTypeID, and the shared active, deleted, row-guid and timestamp fields.
 */
using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Company
{
    public partial class Company : BaseEntity
    {
        public Int32 CompanyID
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

        /// <summary>
        /// A plain Int32 with no nullable form, so an unset value reads as 0.
        /// </summary>
        public Int32 CompanyTypeID
        {
            get;
            set;
        }

        public String Address
        {
            get;
            set;
        }

        public String Phone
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

        /// <summary>
        /// Guid defaults to Guid.Empty, so a record built without setting it carries that value.
        /// </summary>
        public Guid RowGuid
        {
            get;
            set;
        }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

    }
}
