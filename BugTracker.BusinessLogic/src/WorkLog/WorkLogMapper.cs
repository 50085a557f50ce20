/*
 * Converts a work log between the data-access row and the business entity, copying fields by name.
 * The two one-argument Map methods each build a new object from every field, key included. The
 * overloads taking result and value instead copy onto an existing object, and their includeKey
 * flag decides whether WorkLogID is touched at all.
 */
using BugTrackerModel = BugTracker.DataAccess.Data;
using entities = BugTracker.BusinessEntities.Entities;

namespace BugTracker.BusinessLogic.WorkLog
{
    public class WorkLogMapper : IWorkLogMapper
    {
        /// <summary>
        /// Builds a new, detached row from all eleven entity fields, WorkLogID included.
        /// </summary>
        public BugTrackerModel.WorkLog Map(entities.WorkLog.WorkLog value)
        {
            return (new BugTrackerModel.WorkLog
            {
                WorkLogID = value.WorkLogID,
                IssueID = value.IssueID,
                EntryDate = value.EntryDate,
                Detail = value.Detail,
                WorkHours = value.WorkHours,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn,
                UserId = value.UserId,
            });
        }

        /// <summary>
        /// Reverse of the method above: a new entity holding the same eleven fields read from the
        /// row.
        /// </summary>
        public entities.WorkLog.WorkLog Map(BugTrackerModel.WorkLog value)
        {
            return (new entities.WorkLog.WorkLog
            {
                WorkLogID = value.WorkLogID,
                IssueID = value.IssueID,
                EntryDate = value.EntryDate,
                Detail = value.Detail,
                WorkHours = value.WorkHours,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn,
                UserId = value.UserId,
            });
        }

        /// <summary>
        /// result.WorkLogID is never assigned here, so an existing row keeps its key whatever value
        /// carries; the other ten fields, including the soft-delete flags and CreatedOn, are
        /// overwritten from value.
        /// </summary>
        public void Map(BugTrackerModel.WorkLog result, entities.WorkLog.WorkLog value, bool includeKey = false)
        {
            // With the default includeKey of false, no key is copied in either direction.
            if (includeKey)
            {
                value.WorkLogID = result.WorkLogID;
            }

            result.IssueID = value.IssueID;
            result.EntryDate = value.EntryDate;
            result.Detail = value.Detail;
            result.WorkHours = value.WorkHours;
            result.IsActive = value.IsActive;
            result.IsDeleted = value.IsDeleted;
            result.RowGuid = value.RowGuid;
            result.CreatedOn = value.CreatedOn;
            result.ModifiedOn = value.ModifiedOn;
            result.UserId = value.UserId;
        }

        public void Map(entities.WorkLog.WorkLog result, BugTrackerModel.WorkLog value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.WorkLogID = result.WorkLogID;
            }

            result.IssueID = value.IssueID;
            result.EntryDate = value.EntryDate;
            result.Detail = value.Detail;
            result.WorkHours = value.WorkHours;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
            value.UserId = result.UserId;
        }
    }
}
