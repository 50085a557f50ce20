/*
 * Declares the user-type data service: the generic IDataService operations plus one lookup
 * returning a byte array for an integer id.
 */
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.Core.Infrastructure.Interfaces;
namespace BugTracker.BusinessLogic.BTUser
{
    #region For NewDataService

    /// <summary>
    /// For NewDataService
    /// </summary>
    public interface IUserTypeService : IDataService<BusinessEntities.Entities.BTUser.UserType>
    {
        byte[] LoadImageById(int id);
    }

    #endregion
}
