/*
 * Converts project records between the business-entity Project and the data-access Project used by
 * the database context. The two returning overloads build a fresh object of the other type and
 * copy all twelve fields, key included, so a record can pass between layers without losing its
 * ProjectID, RowGuid or audit stamps. The two void overloads instead write into an object that
 * already exists, which lets an update change a tracked data record in place rather than replacing
 * it. Neither void overload assigns ProjectID on its target object.
 */
#region

using BugTracker.BusinessEntities.Entities.Project;
using BugTracker.DataAccess.Data;

#endregion

namespace BugTracker.BusinessLogic.Project
{
    /// <summary>
    /// Holds no fields, so one instance can be shared by any number of callers and threads without
    /// coordination.
    /// </summary>
    public class ProjectMapper : IProjectMapper
    {
        /// <summary>
        /// Maps the business entity to the data entity
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public DataAccess.Data.Project Map(BusinessEntities.Entities.Project.Project value)
        {
            // Every field is copied, including ProjectID, RowGuid and the CreatedOn/ModifiedOn
            // stamps, so the new data object carries the same identity and audit values as the
            // business object; a null value throws NullReferenceException at the first property
            // read.
            return new DataAccess.Data.Project
                       {
                           ProjectID = value.ProjectID,
                           Name = value.Name,
                           Description = value.Description,
                           PlatformTypeID = value.PlatformTypeID,
                           ProjectManagerID = value.ProjectManagerID,
                           VersionID = value.VersionID,
                           BuildID = value.BuildID,
                           IsActive = value.IsActive,
                           IsDeleted = value.IsDeleted,
                           RowGuid = value.RowGuid,
                           CreatedOn = value.CreatedOn,
                           ModifiedOn = value.ModifiedOn
                       };
        }

        /// <summary>
        /// Maps the data entity object to the business entity object.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public BusinessEntities.Entities.Project.Project
            Map(
            DataAccess.Data.Project value)
        {
            // Mirror of the first overload in the other direction: the result is a new business
            // object separate from the data record, so later edits to it do not reach the record
            // until a void overload copies them back.
            return new BusinessEntities.Entities.Project.Project
                       {
                           ProjectID = value.ProjectID,
                           Name = value.Name,
                           Description = value.Description,
                           PlatformTypeID = value.PlatformTypeID,
                           ProjectManagerID = value.ProjectManagerID,
                           VersionID = value.VersionID,
                           BuildID = value.BuildID,
                           IsActive = value.IsActive,
                           IsDeleted = value.IsDeleted,
                           RowGuid = value.RowGuid,
                           CreatedOn = value.CreatedOn,
                           ModifiedOn = value.ModifiedOn
                       };
        }

        /// <summary>
        /// Maps the data entity object to the business entity object.  Returns whether or not you include the key values in the update.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public void Map(
            DataAccess.Data.Project result, BusinessEntities.Entities.Project.Project value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.ProjectID = result.ProjectID;
            }

            // These copies run whatever includeKey is and overwrite result in place; result's
            // ProjectID is never assigned here, so a data object already tracked by a context
            // keeps its primary key.
            result.Name = value.Name;
            result.Description = value.Description;
            result.PlatformTypeID = value.PlatformTypeID;
            result.ProjectManagerID = value.ProjectManagerID;
            result.VersionID = value.VersionID;
            result.BuildID = value.BuildID;
            result.IsActive = value.IsActive;
            result.IsDeleted = value.IsDeleted;
            result.RowGuid = value.RowGuid;
            result.CreatedOn = value.CreatedOn;
            result.ModifiedOn = value.ModifiedOn;
        }

        /// <summary>
        /// Maps the data entity object to the business entity object.  Returns whether or not you include the key values in the update.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public void Map(
            BusinessEntities.Entities.Project.Project result, DataAccess.Data.Project value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.ProjectID = result.ProjectID;
            }

            // Name through BuildID flow from the data record into the existing business object
            // result; result's ProjectID is never assigned here.
            result.Name = value.Name;
            result.Description = value.Description;
            result.PlatformTypeID = value.PlatformTypeID;
            result.ProjectManagerID = value.ProjectManagerID;
            result.VersionID = value.VersionID;
            result.BuildID = value.BuildID;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }
    }
}
