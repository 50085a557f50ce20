/*
 * Converts issue types between the business-entity IssueType and the data-access IssueType. Two
 * overloads return a brand-new object with all eight fields, key included. The other two copy into
 * an existing object, reading the first argument and writing the second. In those, the IssueTypeID
 * key moves only when includeKey is set, so the target keeps its identifier by default.
 */
using BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.BusinessLogic.Issue
{
    public class IssueTypeMapper : IIssueTypeMapper
    {
        /// <summary>
        /// Creates a data row holding every field of the entity, including IssueTypeID as it
        /// stands.
        /// </summary>
        public DataAccess.Data.IssueType Map(BugTracker.BusinessEntities.Entities.Issue.IssueType value)
        {
            DataAccess.Data.IssueType result = new DataAccess.Data.IssueType()
            {
                IssueTypeID = value.IssueTypeID,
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
        /// Creates an entity holding every field of the data row; it is the exact inverse of the
        /// overload above.
        /// </summary>
        public BugTracker.BusinessEntities.Entities.Issue.IssueType Map(DataAccess.Data.IssueType value)
        {
            BugTracker.BusinessEntities.Entities.Issue.IssueType result = new BugTracker.BusinessEntities.Entities.Issue.IssueType()
            {
                IssueTypeID = value.IssueTypeID,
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
        /// Overwrites an existing entity from a data row; result is the source and value is the
        /// target. The key is left untouched unless includeKey is true.
        /// </summary>
        public void Map(DataAccess.Data.IssueType result, BugTracker.BusinessEntities.Entities.Issue.IssueType value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.IssueTypeID = result.IssueTypeID;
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
        /// Same overwrite from an entity onto an existing data row, following the same argument
        /// order and key rule.
        /// </summary>
        public void Map(BugTracker.BusinessEntities.Entities.Issue.IssueType result, DataAccess.Data.IssueType value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.IssueTypeID = result.IssueTypeID;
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
