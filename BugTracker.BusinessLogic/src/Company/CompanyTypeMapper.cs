/*
 * Converts company types between the business entity and the data-access entity, in both
 * directions. Two overloads build a new object of the other type from a source. The other two copy
 * into an existing target, so that a tracked data row or a business object can be refreshed in
 * place. All four move the same eight properties: the key, name, image, active and deleted flags,
 * row Guid, and created and modified times.
 */
using System.Linq;
using BugTracker.BusinessEntities.Entities.Company;

namespace BugTracker.BusinessLogic.Company
{
    public class CompanyTypeMapper : ICompanyTypeMapper
    {
        /// <summary>
        /// Business to Data mapping
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public BugTracker.DataAccess.Data.CompanyType Map(BugTracker.BusinessEntities.Entities.Company.CompanyType value)
        {
            // Every property, the key included, is assigned straight from the source. The new data
            // object therefore carries the business object's CompanyTypeID and flags unchanged.
            return new DataAccess.Data.CompanyType()
            {
                CompanyTypeID = value.CompanyTypeID,
                Name = value.Name,
                Image = value.Image,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn
            };

        }

        /// <summary>
        /// Data to Business mapping
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public BugTracker.BusinessEntities.Entities.Company.CompanyType Map(BugTracker.DataAccess.Data.CompanyType value)
        {
            // Reverse of the overload above. A null source throws NullReferenceException on the
            // first property read.
            return new BugTracker.BusinessEntities.Entities.Company.CompanyType(){
                CompanyTypeID = value.CompanyTypeID,
                Name = value.Name,
                Image = value.Image,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn
            } ;

        }
        /// <summary>
        /// Inplace copy from Data to Business
        /// </summary>
        /// <param name="result"></param>
        /// <param name="value"></param>
        public void Map(BugTracker.DataAccess.Data.CompanyType result, BugTracker.BusinessEntities.Entities.Company.CompanyType value, bool includeKey = false)
        {
            // Here result is the source and value is the target. With includeKey left false, the
            // target keeps its own CompanyTypeID while its other seven properties are overwritten.
            if(includeKey){value.CompanyTypeID = result.CompanyTypeID; }
            value.Name = result.Name;
            value.Image = result.Image;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }

        /// <summary>
        /// Inplace copy from Business to Data
        /// </summary>
        /// <param name="result"></param>
        /// <param name="value"></param>
        public void Map(BugTracker.BusinessEntities.Entities.Company.CompanyType result, BugTracker.DataAccess.Data.CompanyType value, bool includeKey = false)
        {
            // Same copy in the other direction, from a business object onto an existing data row.
            // For example, with includeKey false, a source ID of 3 and a target ID of 5, the
            // target stays at 5 and only the remaining properties change.
            if(includeKey){value.CompanyTypeID = result.CompanyTypeID; }
            value.Name = result.Name;
            value.Image = result.Image;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }
    }
}
