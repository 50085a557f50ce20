/*
 * Declares conversions between the data-access BTUser and the business BTUser in both directions,
 * either building a new object or filling one the caller passes in.
 */
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.DataAccess.Data;

namespace BugTracker.BusinessLogic.BTUser
{
    #region For Mapper

    /// <summary>
    /// For Mapper
    /// </summary>
    public interface IBTUserMapper
    {
        DataAccess.Data.BTUser Map(BusinessEntities.Entities.BTUser.BTUser value);

        BusinessEntities.Entities.BTUser.BTUser Map(DataAccess.Data.BTUser value);

        /// <summary>
        /// includeKey is optional and defaults to false, so callers that leave it out get the false
        /// case.
        /// </summary>
        void Map(DataAccess.Data.BTUser result, BusinessEntities.Entities.BTUser.BTUser value, bool includeKey = false);

        void Map(BusinessEntities.Entities.BTUser.BTUser result, DataAccess.Data.BTUser value, bool includeKey = false);
    }
    #endregion
}
