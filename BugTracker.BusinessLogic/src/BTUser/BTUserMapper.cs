/*
 * Converts user records between the business entity and the data-access entity, field by field.
 * The two Map overloads that return a value build a fresh object of the other type. The two void
 * overloads copy onto an existing target instead, so a tracked data entity can be updated in
 * place. Every overload copies the same thirteen fields, so a field added to either class stays
 * unmapped until it is added to all four.
 */
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.DataAccess.Data;

namespace BugTracker.BusinessLogic.BTUser
{
    #region Class :  BTUserMapper

    /// <summary>
    /// Map service class between the model Entity and the Business Entity
    /// </summary>
    /// <remarks>
    /// Model:BTUser
    /// </remarks>
    public class BTUserMapper : IBTUserMapper
    {

        #region IMapperBase<BTUser> Members

        /// <summary>
        /// Builds a new data-access user from a business user, including the BTUserID key, so the
        /// result carries whatever key the business object holds. A null value throws as soon as
        /// its first property is read.
        /// </summary>
        public DataAccess.Data.BTUser Map(BugTracker.BusinessEntities.Entities.BTUser.BTUser value)
        {
            return new DataAccess.Data.BTUser
            {
                BTUserID = value.BTUserID
                , UserId = value.UserId
                , FirstName = value.FirstName
                , LastName = value.LastName
                , WorkPhone = value.WorkPhone
                , MobilePhone = value.MobilePhone
                , Email = value.Email
                , Detail = value.Detail
				, IsActive = value.IsActive
				, IsDeleted = value.IsDeleted
				, RowGuid = value.RowGuid
				, CreatedOn = value.CreatedOn
				, ModifiedOn = value.ModifiedOn
            };
        }


        /// <summary>
        /// Builds a new business user from a data-access user with the same field set as the
        /// overload above, key included.
        /// </summary>
        public BugTracker.BusinessEntities.Entities.BTUser.BTUser Map(DataAccess.Data.BTUser value)
        {
            return new BugTracker.BusinessEntities.Entities.BTUser.BTUser
            {
                BTUserID = value.BTUserID
                , UserId = value.UserId
                , FirstName = value.FirstName
                , LastName = value.LastName
                , WorkPhone = value.WorkPhone
                , MobilePhone = value.MobilePhone
                , Email = value.Email
                , Detail = value.Detail
				, IsActive = value.IsActive
				, IsDeleted = value.IsDeleted
				, RowGuid = value.RowGuid
				, CreatedOn = value.CreatedOn
				, ModifiedOn = value.ModifiedOn
            };
        }


        /// <summary>
        /// Overwrites an existing data-access user with the business user's fields. result's key is
        /// left alone unless includeKey is true: with includeKey false, a result whose BTUserID is
        /// 5 keeps 5 whatever value holds.
        /// </summary>
        public void Map(DataAccess.Data.BTUser result, BugTracker.BusinessEntities.Entities.BTUser.BTUser value, bool includeKey = false)
        {
            if (includeKey)
            {
                result.BTUserID = value.BTUserID;
            }

            // Every non-key field is copied unconditionally, so null strings on value overwrite
            // stored data. The audit fields CreatedOn, ModifiedOn and RowGuid are taken from value
            // as well.
            result.UserId = value.UserId;            
            result.FirstName = value.FirstName;
            result.LastName = value.LastName;
            result.WorkPhone = value.WorkPhone;
            result.MobilePhone = value.MobilePhone;
            result.Email = value.Email;
            result.Detail = value.Detail;
			result.IsActive = value.IsActive;
			result.IsDeleted = value.IsDeleted;
			result.RowGuid = value.RowGuid;
			result.CreatedOn = value.CreatedOn;
			result.ModifiedOn = value.ModifiedOn;
		}

        /// <summary>
        /// Does the same copy in the opposite direction, writing the data-access user's fields onto
        /// an existing business user. The key again moves only when includeKey is true.
        /// </summary>
        public void Map(BugTracker.BusinessEntities.Entities.BTUser.BTUser result, DataAccess.Data.BTUser value, bool includeKey = false)
        {
            if (includeKey)
            {
                result.BTUserID = value.BTUserID;
            }

            result.UserId = value.UserId;
            result.FirstName = value.FirstName;
            result.LastName = value.LastName;
            result.WorkPhone = value.WorkPhone;
            result.MobilePhone = value.MobilePhone;
            result.Email = value.Email;
            result.Detail = value.Detail;
			result.IsActive = value.IsActive;
			result.IsDeleted = value.IsDeleted;
			result.RowGuid = value.RowGuid;
			result.CreatedOn = value.CreatedOn;
			result.ModifiedOn = value.ModifiedOn;
		}

        #endregion
    }
    #endregion
}
