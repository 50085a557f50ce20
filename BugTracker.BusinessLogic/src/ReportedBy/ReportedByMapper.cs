/*
 * Converts reporter records between the business entity and the data-access entity of the same
 * name, field by field, including CompanyID and UserTypeID as plain values. The returning Map
 * overloads build new objects. The void overloads write onto an existing object, and the key is
 * copied only when includeKey is true. Unlike the UserType and Reproduced mappers, the first
 * parameter of each void overload here is the target and the second is the source.
 */
using BugTracker.BusinessEntities.Entities.ReportedBy;
using BugTracker.DataAccess.Data;

namespace BugTracker.BusinessLogic.ReportedBy
{
    /// <summary>
    /// Maps an Entity type between the bussiness entity and the datalayer
    /// </summary>
    public class ReportedByMapper : IReportedByMapper
    {
        #region Public Methods...
        /// <summary>
        /// Maps a business entity type to a datalayer type
        /// </summary>
        public BugTracker.DataAccess.Data.ReportedBy Map(BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy value)
        {
            // Builds a new data-layer row that is not attached to any context. Every field is
            // copied, including ReportedByID and the CompanyID and UserTypeID reference ids.
            return new BugTracker.DataAccess.Data.ReportedBy
            {
                ReportedByID = value.ReportedByID,
                CompanyID = value.CompanyID,
                FirstName = value.FirstName,
                LastName = value.LastName,
                WorkPhone = value.WorkPhone,
                MobilePhone = value.MobilePhone,
                Email = value.Email,
                Detail = value.Detail,
                UserTypeID = value.UserTypeID,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn
            };
        }

        /// <summary>
        /// Maps a datalayer type to a business entity type
        /// </summary>
        public BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy Map(DataAccess.Data.ReportedBy value)
        {
            // Builds a business object that carries the row's ReportedByID and reference ids
            // unchanged.
            return new BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy
            {
                ReportedByID = value.ReportedByID,
                CompanyID = value.CompanyID,
                FirstName = value.FirstName,
                LastName = value.LastName,
                WorkPhone = value.WorkPhone,
                MobilePhone = value.MobilePhone,
                Email = value.Email,
                Detail = value.Detail,
                UserTypeID = value.UserTypeID,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn
            };
        }

        /// <summary>
        /// Maps a business entity type onto a datalayer type to UPDATE
        /// </summary>
        public void Map(DataAccess.Data.ReportedBy result, BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy value, bool includeKey = false) 
        {
            // With the default false, the target keeps its own ReportedByID, so an update cannot
            // make the row point at another record.
            if (includeKey)
            {
                result.ReportedByID = value.ReportedByID;
            }

            // Here the data-layer result is written from the business value, which is how a
            // tracked row gets new values before it is saved.
            result.CompanyID = value.CompanyID;
            result.FirstName = value.FirstName;
            result.LastName = value.LastName;
            result.WorkPhone = value.WorkPhone;
            result.MobilePhone = value.MobilePhone;
            result.Email = value.Email;
            result.Detail = value.Detail;
            result.UserTypeID = value.UserTypeID;
            result.IsActive = value.IsActive;
            result.IsDeleted = value.IsDeleted;
            result.RowGuid = value.RowGuid;
            result.CreatedOn = value.CreatedOn;
            result.ModifiedOn = value.ModifiedOn;
        }

        /// <summary>
        /// Maps a datalayer type onto a business entity type
        /// </summary>
        public void Map(BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy result, DataAccess.Data.ReportedBy value, bool includeKey = false)
        {
            // Same key rule: ReportedByID is overwritten only when includeKey is true.
            if (includeKey)
            {
                result.ReportedByID = value.ReportedByID;
            }

            // The reverse direction: the business result is written from the data-layer value.
            result.CompanyID = value.CompanyID;
            result.FirstName = value.FirstName;
            result.LastName = value.LastName;
            result.WorkPhone = value.WorkPhone;
            result.MobilePhone = value.MobilePhone;
            result.Email = value.Email;
            result.Detail = value.Detail;
            result.UserTypeID = value.UserTypeID;
            result.IsActive = value.IsActive;
            result.IsDeleted = value.IsDeleted;
            result.RowGuid = value.RowGuid;
            result.CreatedOn = value.CreatedOn;
            result.ModifiedOn = value.ModifiedOn;
        }
        #endregion
    }
}
