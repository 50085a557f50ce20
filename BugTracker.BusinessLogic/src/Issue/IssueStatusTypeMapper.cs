/*
 * Copies the same eight IssueStatusType fields between the data-access entity and the business
 * entity in either direction. The two one-argument Map overloads build a new object of the other
 * type, and the two three-argument overloads write into an existing target that the caller passes
 * in. The key is copied only when includeKey is true.
 */
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.DataAccess.Data;

namespace BugTracker.BusinessLogic.Issue
{
    /// <summary>
    /// Maps the specified items between the Business
    /// and Data entities
    /// </summary>
    public class IssueStatusTypeMapper : IIssueStatusTypeMapper
    {
        /// <summary>
        /// Builds a new data entity from a business object, key included, with each field assigned
        /// directly from the source.
        /// </summary>
        public DataAccess.Data.IssueStatusType Map(BusinessEntities.Entities.Issue.IssueStatusType value)
        {
            // Maps the source 'value' to the destination 'result'
            // Maps specific values to/from a BusinessLogic.Entities Object to a DataAccess.Data.Entity
            DataAccess.Data.IssueStatusType result = new DataAccess.Data.IssueStatusType()
            {
                IssueStatusTypeID = value.IssueStatusTypeID,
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
        /// Builds a new business object from a data entity, key included, so a loaded row keeps its
        /// identity.
        /// </summary>
        public BusinessEntities.Entities.Issue.IssueStatusType Map(DataAccess.Data.IssueStatusType value)
        {
            // Maps the source 'value' to the destination 'result'
            // Maps specific values to/from a DataAccess.Data.Entity to a BusinessLogicEntities.Entity Object
            BusinessEntities.Entities.Issue.IssueStatusType result = new BusinessEntities.Entities.Issue.IssueStatusType()
            {
                IssueStatusTypeID = value.IssueStatusTypeID,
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
        /// Despite the parameter names, result is the data entity read from and value is the
        /// business object written to.
        /// </summary>
        public void Map(DataAccess.Data.IssueStatusType result, BusinessEntities.Entities.Issue.IssueStatusType value, bool includeKey=false)
        {
            // Maps the source 'result' to the destination 'value'
            // Maps specific values from a DataAccess.Data.Entity to a BusinessLogicEntities.Entity (by ref) Object
            if (includeKey)
            {
                // When includeKey is false, the default, the target keeps its own
                // IssueStatusTypeID and only the other fields change.
                value.IssueStatusTypeID = result.IssueStatusTypeID;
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
        /// Here result is the business object read from and value is the data entity written to, as
        /// for updating a tracked row.
        /// </summary>
        public void Map(BusinessEntities.Entities.Issue.IssueStatusType result, DataAccess.Data.IssueStatusType value, bool includeKey=false)
        {
            // Maps the source 'result' to the destination 'value'
            // Maps specific values from a BusinessLogicEntities.Entity to a DataAccess.Data.Entity (by ref) Object
            if (includeKey)
            {
                // With the default includeKey of false, the tracked entity keeps its key, so an
                // update cannot move the copied values onto a different row.
                value.IssueStatusTypeID = result.IssueStatusTypeID;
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
