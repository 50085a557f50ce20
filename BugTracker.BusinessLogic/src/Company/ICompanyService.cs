/*
 * Declares the company data service: the generic IDataService operations plus one lookup returning
 * a byte array for an integer id.
 */
using BugTracker.BusinessEntities.Entities.Company;
using BugTracker.Core.Infrastructure.Interfaces;
namespace BugTracker.BusinessLogic.Company
{
    #region For NewDataService

    /// <summary>
    /// For NewDataService
    /// </summary>
    public interface ICompanyService : IDataService<BusinessEntities.Entities.Company.Company>
    {
        byte[] LoadImageById(int id);
    }

    #endregion
}
