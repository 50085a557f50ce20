/*
 * Converts issue resolution types between the business-entity and data-access classes of the same
 * name, in both directions. The returning overloads create a new object carrying all eight fields,
 * including IssueResolutionTypeID. The void overloads overwrite an existing object from the first
 * argument into the second. They copy the key only when includeKey is true, so by default the
 * target keeps its identifier. Every field is listed in each of the four methods.
 */
using BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.BusinessLogic.Issue
{
    public class IssueResolutionTypeMapper : IIssueResolutionTypeMapper
    {
        /// <summary>
        /// Builds a data row from an entity, copying the key unchanged along with Name, Image, the
        /// two status flags, RowGuid and both timestamps.
        /// </summary>
        public DataAccess.Data.IssueResolutionType Map(BugTracker.BusinessEntities.Entities.Issue.IssueResolutionType value)
        {
            DataAccess.Data.IssueResolutionType result = new DataAccess.Data.IssueResolutionType()
            {
                IssueResolutionTypeID = value.IssueResolutionTypeID,
                Name = value.Name,
                Image = value.Image,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn
            };
            return result;
        }
        /// <summary>
        /// Builds an entity from a data row; this is the inverse of the overload above and copies
        /// the same fields, key included.
        /// </summary>
        public BugTracker.BusinessEntities.Entities.Issue.IssueResolutionType Map(DataAccess.Data.IssueResolutionType value)
        {
            BugTracker.BusinessEntities.Entities.Issue.IssueResolutionType result = new BugTracker.BusinessEntities.Entities.Issue.IssueResolutionType()
            {
                IssueResolutionTypeID = value.IssueResolutionTypeID,
                Name = value.Name,
                Image = value.Image,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn
            };
            return result;
        }

        /// <summary>
        /// Copies a data row into an existing entity; the parameter named result is read and the
        /// one named value is written. IssueResolutionTypeID is overwritten only when includeKey is
        /// true.
        /// </summary>
        public void Map(DataAccess.Data.IssueResolutionType result, BugTracker.BusinessEntities.Entities.Issue.IssueResolutionType value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.IssueResolutionTypeID = result.IssueResolutionTypeID;
            }
            value.Name = result.Name;
            value.Image = result.Image;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }
        /// <summary>
        /// Copies an entity onto an existing data row, with the same source-then-target order and
        /// the same opt-in key copy as the overload above.
        /// </summary>
        public void Map(BugTracker.BusinessEntities.Entities.Issue.IssueResolutionType result, DataAccess.Data.IssueResolutionType value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.IssueResolutionTypeID = result.IssueResolutionTypeID;
            }
            value.Name = result.Name;
            value.Image = result.Image;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }
    }
}
