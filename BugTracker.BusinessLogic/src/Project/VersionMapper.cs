/*
 * Converts versions between the business entity and the data-access entity over seven fields: the
 * key, the name, the active and deleted flags, RowGuid and the two timestamps. The returning
 * overloads create a new object of the other type. The void overloads copy field by field between
 * two existing objects.
 */
using BugTracker.BusinessEntities.Entities.Project;
using BugTracker.DataAccess.Data;

namespace BugTracker.BusinessLogic.Project
{
    #region Class :  VersionMapper

    /// <summary>
    /// Map service class between the model Entity and the Business Entity
    /// </summary>
    /// <remarks>
    /// Model:Version
    /// </remarks>
    public class VersionMapper : IVersionMapper
    {

        #region IMapperBase<Version> Members

        /// <summary>
        /// Builds a new data-access version holding the business version's key and fields. The next
        /// overload does the reverse with the same field set.
        /// </summary>
        public DataAccess.Data.Version Map(BugTracker.BusinessEntities.Entities.Project.Version value)
        {
            return new DataAccess.Data.Version
            {
                VersionID = value.VersionID
                , Name = value.Name
				, IsActive = value.IsActive
				, IsDeleted = value.IsDeleted
				, RowGuid = value.RowGuid
				, CreatedOn = value.CreatedOn
				, ModifiedOn = value.ModifiedOn
            };
        }


        public BugTracker.BusinessEntities.Entities.Project.Version Map(DataAccess.Data.Version value)
        {
            return new BugTracker.BusinessEntities.Entities.Project.Version
            {
                VersionID = value.VersionID
                , Name = value.Name
				, IsActive = value.IsActive
				, IsDeleted = value.IsDeleted
				, RowGuid = value.RowGuid
				, CreatedOn = value.CreatedOn
				, ModifiedOn = value.ModifiedOn
            };
        }


        /// <summary>
        /// Writes the data-access result's fields onto the business value, so the second argument
        /// is the target. VersionID moves only when includeKey is true.
        /// </summary>
        public void Map(DataAccess.Data.Version result, BugTracker.BusinessEntities.Entities.Project.Version value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.VersionID = result.VersionID;
            }

			value.Name = result.Name;
			value.IsActive = result.IsActive;
			value.IsDeleted = result.IsDeleted;
			value.RowGuid = result.RowGuid;
			value.CreatedOn = result.CreatedOn;
			value.ModifiedOn = result.ModifiedOn;
		}

        /// <summary>
        /// Writes the business result's fields onto the data-access value, again targeting the
        /// second argument. With includeKey false, value keeps its own VersionID, while the other
        /// six fields are overwritten unconditionally.
        /// </summary>
        public void Map(BugTracker.BusinessEntities.Entities.Project.Version result, DataAccess.Data.Version value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.VersionID = result.VersionID;
            }

			value.Name = result.Name;
			value.IsActive = result.IsActive;
			value.IsDeleted = result.IsDeleted;
			value.RowGuid = result.RowGuid;
			value.CreatedOn = result.CreatedOn;
			value.ModifiedOn = result.ModifiedOn;
		}

        #endregion
    }
    #endregion
}
