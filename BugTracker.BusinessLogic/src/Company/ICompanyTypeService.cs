/*
 * Declares the company-type data service: the generic IDataService operations plus one lookup that
 * returns a byte array for an integer id.
 */
using BugTracker.BusinessEntities.Entities.Company;
using BugTracker.Core.Infrastructure.Interfaces;
namespace BugTracker.BusinessLogic.Company
{
    #region For NewDataService

    /// <summary>
    /// For NewDataService
    /// </summary>
    public interface ICompanyTypeService : IDataService<BusinessEntities.Entities.Company.CompanyType>
    {
        byte[] LoadImageById(int id);
    }
    #endregion
}
