using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.DataAccess.Data;

namespace BugTracker.BusinessLogic.BTUser
{
    #region For Mapper

    /// <summary>
    /// For Mapper
    /// </summary>
    public interface IUserTypeMapper
    {
        /// <summary>
        /// Builds a data-layer user type from a business user type.
        /// </summary>
        DataAccess.Data.UserType Map(BusinessEntities.Entities.BTUser.UserType value);

        BusinessEntities.Entities.BTUser.UserType Map(DataAccess.Data.UserType value);

        /// <summary>
        /// Fills an existing business user type. The key is copied only when includeKey is true.
        /// </summary>
        void Map(DataAccess.Data.UserType result, BusinessEntities.Entities.BTUser.UserType value, bool includeKey = false);

        void Map(BusinessEntities.Entities.BTUser.UserType result, DataAccess.Data.UserType value, bool includeKey = false);
    }
    #endregion
}
