using BugTracker.BusinessEntities.Entities.Company;
using BugTracker.DataAccess.Data;
namespace BugTracker.BusinessLogic.Company
{
    #region For Mapper

    /// <summary>
    /// For Mapper
    /// </summary>

    public interface ICompanyMapper
    {
        /// <summary>
        /// Builds a data-layer company from a business company.
        /// </summary>
        DataAccess.Data.Company Map(BusinessEntities.Entities.Company.Company value);

        BusinessEntities.Entities.Company.Company Map(DataAccess.Data.Company value);

        /// <summary>
        /// Fills an existing business company. The key is copied only when includeKey is true.
        /// </summary>
        void Map(DataAccess.Data.Company result, BusinessEntities.Entities.Company.Company value, bool includeKey = false);

        void Map(BusinessEntities.Entities.Company.Company result, DataAccess.Data.Company value, bool includeKey = false);
    }
    #endregion
}
