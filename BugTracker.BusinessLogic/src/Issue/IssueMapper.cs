/*
 * Converts issues between the business entity and the data-access row, so services can read rows
 * into entities and write entities back. The two returning Map overloads build a fresh object from
 * every field, key included. The two void overloads copy onto an object the caller already holds,
 * and they leave its key alone unless asked. Nullable values are smoothed at the boundary: a
 * missing ReportedOn becomes DateTime.MinValue on the way to the row, and a missing UserId becomes
 * Guid.Empty on the way to the entity. No state is kept between calls, so one instance can serve
 * any number of conversions.
 */
using BugTracker.BusinessEntities.Entities.Issue;
using Data = BugTracker.DataAccess.Data;

using System;

namespace BugTracker.BusinessLogic.Issue
{
    public class IssueMapper : IIssueMapper
    {
        /// <summary>
        /// Builds a new row from every entity field, IssueID included, so the row carries the
        /// entity's key as it stands. A null ReportedOn is stored as DateTime.MinValue rather than
        /// left empty.
        /// </summary>
        public Data.Issue Map(BusinessEntities.Entities.Issue.Issue value)
        {
            return new Data.Issue
            {
                IssueID = value.IssueID,
                CategoryID = value.CategoryID,
                Name = value.Name,
                Description = value.Description,
                IssueTypeID = value.IssueTypeID,
                IssuePriorityTypeID = value.IssuePriorityTypeID,
                IssueStatusTypeID = value.IssueStatusTypeID,
                IssueAssigneeID = value.IssueAssigneeID,
                ProjectID = value.ProjectID,
                Comments = value.Comments,
                IssueSeverityTypeID = value.IssueSeverityTypeID,
                IssueResolutionTypeID = value.IssueResolutionTypeID,
                ReproducedID = value.ReproducedID,
                ReportedOn = value.ReportedOn ?? DateTime.MinValue,
                ReportedByID = value.ReportedByID,
                ResolvedOn = value.ResolvedOn,                
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn,
                UserId = value.UserId
            };
        }

        /// <summary>
        /// Builds a new entity from a row. ReportedOn passes through unchanged, while a null UserId
        /// becomes Guid.Empty, so callers of this direction see Guid.Empty wherever the row has no
        /// user.
        /// </summary>
        public BusinessEntities.Entities.Issue.Issue Map(Data.Issue value)
        {
            return new BusinessEntities.Entities.Issue.Issue
            {
                IssueID = value.IssueID,
                CategoryID = value.CategoryID,
                Name = value.Name,
                Description = value.Description,
                IssueTypeID = value.IssueTypeID,
                IssuePriorityTypeID = value.IssuePriorityTypeID,
                IssueStatusTypeID = value.IssueStatusTypeID,
                IssueAssigneeID = value.IssueAssigneeID,
                ProjectID = value.ProjectID,
                Comments = value.Comments,
                IssueSeverityTypeID = value.IssueSeverityTypeID,
                IssueResolutionTypeID = value.IssueResolutionTypeID,
                ReproducedID = value.ReproducedID,
                ReportedOn = value.ReportedOn,
                ReportedByID = value.ReportedByID,
                ResolvedOn = value.ResolvedOn,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn,
                UserId = value.UserId ?? Guid.Empty        
            };
        }

        /// <summary>
        /// Copies the row in result onto the existing entity in value: result is the source and
        /// value is the target. IssueID is overwritten only when includeKey is true, so by default
        /// the target keeps its own identity.
        /// </summary>
        public void Map(Data.Issue result, BusinessEntities.Entities.Issue.Issue value, bool includeKey = false)
        {
            if (includeKey)
                value.IssueID = result.IssueID;
            value.CategoryID = result.CategoryID;
            value.Name = result.Name;
            value.Description = result.Description;
            value.IssueTypeID = result.IssueTypeID;
            value.IssuePriorityTypeID = result.IssuePriorityTypeID;
            value.IssueStatusTypeID = result.IssueStatusTypeID;
            value.IssueAssigneeID = result.IssueAssigneeID;
            value.ProjectID = result.ProjectID;
            value.Comments = result.Comments;
            value.IssueSeverityTypeID = result.IssueSeverityTypeID;
            value.IssueResolutionTypeID = result.IssueResolutionTypeID;
            value.ReproducedID = result.ReproducedID;
            value.ReportedOn = result.ReportedOn;
            value.ReportedByID = result.ReportedByID;
            value.ResolvedOn = result.ResolvedOn;            
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
            // Same null-to-Guid.Empty rule as the entity-building overload, so both row-to-entity
            // paths agree.
            value.UserId = result.UserId ?? Guid.Empty;
        }

        /// <summary>
        /// Copies the entity in result onto the existing row in value, in place. With includeKey
        /// left false, the row's IssueID is untouched, so a row that already has a key keeps it
        /// while its other fields are replaced.
        /// </summary>
        public void Map(BusinessEntities.Entities.Issue.Issue result, Data.Issue value, bool includeKey = false)
        {

            if (includeKey)
                value.IssueID = result.IssueID;
            value.CategoryID = result.CategoryID;
            value.Name = result.Name;
            value.Description = result.Description;
            value.IssueTypeID = result.IssueTypeID;
            value.IssuePriorityTypeID = result.IssuePriorityTypeID;
            value.IssueStatusTypeID = result.IssueStatusTypeID;
            value.IssueAssigneeID = result.IssueAssigneeID;
            value.ProjectID = result.ProjectID;
            value.Comments = result.Comments;
            value.IssueSeverityTypeID = result.IssueSeverityTypeID;
            value.IssueResolutionTypeID = result.IssueResolutionTypeID;
            value.ReproducedID = result.ReproducedID;
            // A null ReportedOn is written as DateTime.MinValue, matching the new-row overload, so
            // both write paths store the same value when no report date is set.
            value.ReportedOn = result.ReportedOn ?? DateTime.MinValue;
            value.ReportedByID = result.ReportedByID;
            value.ResolvedOn = result.ResolvedOn;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
            // UserId is copied as it is here, null included; only the row-to-entity direction
            // substitutes Guid.Empty.
            value.UserId = result.UserId;                     
        }
    }
}
