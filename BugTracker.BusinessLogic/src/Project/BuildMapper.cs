/*
 * Copies the seven Build fields between the data-access row type and the business entity type, in
 * both directions. The two one-argument Map overloads build a new object of the other type and
 * always copy BuildID. The two three-argument overloads copy into an object the caller already
 * holds, and skip BuildID unless includeKey is true, so a tracked row keeps its own key when it is
 * updated.
 */
namespace BugTracker.BusinessLogic.Project
{
	using System;
	using DataEntities = BugTracker.DataAccess.Data;
	using EntityModel = BugTracker.BusinessEntities.Entities.Project;
	
    /// <summary>
    /// A class which provides the mapper support of Build.
    /// </summary>
    public class BuildMapper : IBuildMapper
    {
        #region Methods


        public DataEntities.Build Map(EntityModel.Build value)
        {
            DataEntities.Build result = new DataEntities.Build()
            {
				BuildID = value.BuildID,
				Name = value.Name,
				IsActive = value.IsActive,
				IsDeleted = value.IsDeleted,
				RowGuid = value.RowGuid,
				CreatedOn = value.CreatedOn,
				ModifiedOn = value.ModifiedOn
            };

            return result;
        }

        public EntityModel.Build Map(DataEntities.Build value)
        {
            EntityModel.Build result = new EntityModel.Build()
            {
				BuildID = value.BuildID,
				Name = value.Name,
				IsActive = value.IsActive,
				IsDeleted = value.IsDeleted,
				RowGuid = value.RowGuid,
				CreatedOn = value.CreatedOn,
				ModifiedOn = value.ModifiedOn
            };

            return result;
        }

        /// <summary>
        /// Copies from the data row named result into the entity named value, so the parameter
        /// names run opposite to the direction the data moves.
        /// </summary>
        public void Map(DataEntities.Build result, EntityModel.Build value, Boolean includeKey = false)
        {
            if (includeKey)
            {
                value.BuildID = result.BuildID;
            }

            value.Name = result.Name;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }

        /// <summary>
        /// Copies from the entity named result into the data row named value;
        /// BuildService.UpdateObject calls this with includeKey left false, so that update leaves
        /// the stored BuildID untouched.
        /// </summary>
        public void Map(EntityModel.Build result, DataEntities.Build value, Boolean includeKey = false)
        {
            if (includeKey)
            {
                value.BuildID = result.BuildID;
            }

            value.Name = result.Name;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }

        #endregion Methods
    }
}
