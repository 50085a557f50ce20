/*
 * Converts user type records between the business entity and the data-access entity of the same
 * name, field by field. The two returning Map overloads build a new object on the other side. The
 * two void overloads copy every field onto an object the caller already holds, so a tracked data
 * row can be changed in place. The key is copied only when includeKey is true.
 */
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.DataAccess.Data;
using UserType = BugTracker.DataAccess.Data.UserType;

namespace BugTracker.BusinessLogic.BTUser
{
    /// <summary>
    /// Maps an Entity type between the bussiness entity and the datalayer
    /// </summary>
    public class UserTypeMapper : IUserTypeMapper
    {
        #region Public Methods...
        /// <summary>
        /// Maps a business entity type to a datalayer type
        /// </summary>
        public UserType Map(BugTracker.BusinessEntities.Entities.BTUser.UserType value)
        {
            // Builds a new data-layer object that is not attached to any context until the caller
            // adds it. All eight fields are copied, including the UserTypeID key.
            return new UserType
            {
                UserTypeID = value.UserTypeID,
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
        /// Maps a datalayer type to a business entity type
        /// </summary>
        public BugTracker.BusinessEntities.Entities.BTUser.UserType Map(UserType value)
        {
            // Builds a new business object from a data row, copying UserTypeID as well, so the
            // result keeps the row's identity.
            return new BugTracker.BusinessEntities.Entities.BTUser.UserType
            {
                UserTypeID = value.UserTypeID,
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
        /// Maps a dataalayer type to a business entity type to UPDATE
        /// </summary>
        public void Map(UserType result, BugTracker.BusinessEntities.Entities.BTUser.UserType value, bool includeKey = false) 
        {
            // With the default false, the target keeps its own UserTypeID, so copying onto an
            // existing object does not change which record it refers to.
            if (includeKey)
            {
                value.UserTypeID = result.UserTypeID;
            }

            // In this overload the data-layer result is read and the business value is written.
            value.Name = result.Name;
            value.Image = result.Image;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }

        /// <summary>
        /// Maps a business entity type to a datalayer type to UPDATE
        /// </summary>
        public void Map(BugTracker.BusinessEntities.Entities.BTUser.UserType result, UserType value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.UserTypeID = result.UserTypeID;
            }

            // The direction is the reverse of the overload above: the business result is read and
            // the data-layer value is written.
            value.Name = result.Name;
            value.Image = result.Image;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }
        #endregion
    }
}
