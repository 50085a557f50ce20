/*
 * Converts "reproduced" records between the business entity and the data-access entity of the same
 * name, field by field. The returning Map overloads build a new object on the other side. The void
 * overloads copy fields onto an existing object, and they copy ReproducedID only when includeKey
 * is true.
 */
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.DataAccess.Data;
using Reproduced = BugTracker.DataAccess.Data.Reproduced;

namespace BugTracker.BusinessLogic.Issue
{
    /// <summary>
    /// Maps an Entity type between the bussiness entity and the datalayer
    /// </summary>
    public class ReproducedMapper : IReproducedMapper
    {
        #region Public Methods...
        /// <summary>
        /// Maps a business entity type to a datalayer type
        /// </summary>
        public Reproduced Map(BugTracker.BusinessEntities.Entities.Issue.Reproduced value)
        {
            // Builds a new data-layer object, key included, that is not attached to any context
            // until the caller adds it.
            return new Reproduced
            {
                ReproducedID = value.ReproducedID,
                Name = value.Name,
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
        public BugTracker.BusinessEntities.Entities.Issue.Reproduced Map(Reproduced value)
        {
            // Builds a business object that keeps the row's ReproducedID, so it can be used to
            // find that row again.
            return new BugTracker.BusinessEntities.Entities.Issue.Reproduced
            {
                ReproducedID = value.ReproducedID,
                Name = value.Name,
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
        public void Map(Reproduced result, BugTracker.BusinessEntities.Entities.Issue.Reproduced value, bool includeKey = false) 
        {
            // With the default false, the target keeps its own ReproducedID.
            if (includeKey)
            {
                value.ReproducedID = result.ReproducedID;
            }

            // In this overload the data-layer result is the source and the business value is the
            // target.
            value.Name = result.Name;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }

        /// <summary>
        /// Maps a business entity type to a datalayer type to UPDATE
        /// </summary>
        public void Map(BugTracker.BusinessEntities.Entities.Issue.Reproduced result, Reproduced value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.ReproducedID = result.ReproducedID;
            }

            // The reverse of the overload above: the business result is read and the data-layer
            // value is written.
            value.Name = result.Name;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }
        #endregion
    }
}
