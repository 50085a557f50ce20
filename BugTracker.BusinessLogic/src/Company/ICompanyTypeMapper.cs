using BugTracker.BusinessEntities.Entities.Company;
using BugTracker.DataAccess.Data;

namespace BugTracker.BusinessLogic.Company
{
    #region For Mapper

    /// <summary>
    /// For Mapper
    /// </summary>
    public interface ICompanyTypeMapper
    {
        /// <summary>
        /// Builds a data-layer company type from a business company type.
        /// </summary>
        DataAccess.Data.CompanyType Map(BusinessEntities.Entities.Company.CompanyType value);

        BusinessEntities.Entities.Company.CompanyType Map(DataAccess.Data.CompanyType value);

        /// <summary>
        /// Fills an existing business company type. The key is copied only when includeKey is
        /// true.
        /// </summary>
        void Map(DataAccess.Data.CompanyType result, BusinessEntities.Entities.Company.CompanyType value, bool includeKey = false);

        void Map(BusinessEntities.Entities.Company.CompanyType result, DataAccess.Data.CompanyType value, bool includeKey = false);
    }

    #endregion

}
