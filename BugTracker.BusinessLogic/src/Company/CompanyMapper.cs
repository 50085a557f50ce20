/*
 * Copies Company fields between the business entity and the data-access entity in both directions.
 * The two single-argument Map methods build a new object of the other type and copy every field,
 * CompanyID included. The two three-argument overloads copy onto an existing object instead and
 * skip CompanyID unless includeKey is true, so the target keeps its own key. Audit fields such as
 * RowGuid, CreatedOn and ModifiedOn are copied unchanged; none of them is set here.
 */
using System;
using BugTracker.BusinessEntities.Entities.Company;
using BugTracker.DataAccess.Data;

namespace BugTracker.BusinessLogic.Company
{
    /// <summary>
    /// Company Type object mapper
    /// </summary>
    public class CompanyMapper : ICompanyMapper
    {
        /// <summary>
        /// Maps the specified entity.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>BugTracker.DataAccess.Data.Company</returns>
        public BugTracker.DataAccess.Data.Company Map(BugTracker.BusinessEntities.Entities.Company.Company value)
        {
            // Builds a fresh data entity carrying every field, the key included.
            var result = new BugTracker.DataAccess.Data.Company();

            result.CompanyID = value.CompanyID;
            result.Name = value.Name;
            result.Description = value.Description;
            result.CompanyTypeID = value.CompanyTypeID;
            result.Address = value.Address;
            result.Phone = value.Phone;

            result.IsActive = value.IsActive;
            result.IsDeleted = value.IsDeleted;
            result.RowGuid = value.RowGuid;
            result.CreatedOn = value.CreatedOn;
            result.ModifiedOn = value.ModifiedOn;

            return result;
        }

        /// <summary>
        /// Maps the specified entity.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>BugTracker.BusinessEntities.Entities.Company.Company</returns>
        public BugTracker.BusinessEntities.Entities.Company.Company Map(BugTracker.DataAccess.Data.Company value)
        {
            // Builds a fresh business entity from a stored row, copying the key and all flags as
            // they are.
            var result = new BugTracker.BusinessEntities.Entities.Company.Company();

            result.CompanyID = value.CompanyID;
            result.Name = value.Name;
            result.Description = value.Description;
            result.CompanyTypeID = value.CompanyTypeID;
            result.Address = value.Address;
            result.Phone = value.Phone;

            result.IsActive = value.IsActive;
            result.IsDeleted = value.IsDeleted;
            result.RowGuid = value.RowGuid;
            result.CreatedOn = value.CreatedOn;
            result.ModifiedOn = value.ModifiedOn;

            return result;
        }

        /// <summary>
        /// Maps the specified entity.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="value">The value.</param>
        /// <param name="includeKey">if set to <c>true</c> [include key].</param>
        public void Map(BugTracker.DataAccess.Data.Company result, BugTracker.BusinessEntities.Entities.Company.Company value, bool includeKey = false)
        {
            // Despite the parameter names, result is the source here: fields flow from the data
            // entity into the business entity value.
            if (includeKey)
            {
                // With the default includeKey of false, the target keeps its own CompanyID.
                value.CompanyID = result.CompanyID;
            }

            value.Name = result.Name;
            value.Description = result.Description;
            value.CompanyTypeID = result.CompanyTypeID;
            value.Address = result.Address;
            value.Phone = result.Phone;

            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }

        /// <summary>
        /// Maps the specified entity.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="value">The value.</param>
        /// <param name="includeKey">if set to <c>true</c> [include key].</param>
        public void Map(BugTracker.BusinessEntities.Entities.Company.Company result, BugTracker.DataAccess.Data.Company value, bool includeKey = false)
        {
            // Here result is the business entity and value is the data entity being overwritten,
            // which is the reverse of the overload above.
            if (includeKey)
            {
                value.CompanyID = result.CompanyID;
            }

            value.Name = result.Name;
            value.Description = result.Description;
            value.CompanyTypeID = result.CompanyTypeID;
            value.Address = result.Address;
            value.Phone = result.Phone;

            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            // RowGuid and CreatedOn are overwritten as well, so the source must carry the stored
            // values if they are to stay unchanged.
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }
    }
}
