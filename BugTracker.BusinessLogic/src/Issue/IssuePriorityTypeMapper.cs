/*
 * Translates issue priority types between the business entity and the data-access entity. A pair
 * of Map overloads returns a freshly built object of the opposite type. Another pair writes into
 * an object the caller already holds, such as a row the data context is tracking. Each method
 * moves the same fields: IssuePriorityTypeID, name, image, the IsActive and IsDeleted flags,
 * RowGuid and both timestamps.
 */
using System.Linq;
using BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.BusinessLogic.Issue
{
    public class IssuePriorityTypeMapper : IIssuePriorityTypeMapper
    {
        /// <summary>
        /// Business to Data mapping
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public BugTracker.DataAccess.Data.IssuePriorityType Map(BugTracker.BusinessEntities.Entities.Issue.IssuePriorityType value)
        {
            // Builds the data object with all eight fields taken from the business object,
            // including its IssuePriorityTypeID. A null argument fails with
            // NullReferenceException.
            return new DataAccess.Data.IssuePriorityType()
            {
                IssuePriorityTypeID = value.IssuePriorityTypeID,
                Name = value.Name,
                Image = value.Image,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn
            };

        }

        /// <summary>
        /// Data to Business mapping
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public BugTracker.BusinessEntities.Entities.Issue.IssuePriorityType Map(BugTracker.DataAccess.Data.IssuePriorityType value)
        {
            // Builds the business object from a data object field for field. Nothing is filtered
            // here, so an inactive or deleted row maps the same as an active one.
            return new BugTracker.BusinessEntities.Entities.Issue.IssuePriorityType(){
                IssuePriorityTypeID = value.IssuePriorityTypeID,
                Name = value.Name,
                Image = value.Image,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn
            } ;

        }
        /// <summary>
        /// Inplace copy from Data to Business
        /// </summary>
        /// <param name="result"></param>
        /// <param name="value"></param>
        public void Map(BugTracker.DataAccess.Data.IssuePriorityType result, BugTracker.BusinessEntities.Entities.Issue.IssuePriorityType value, bool includeKey = false)
        {
            // The first parameter, result, is read and the second, value, is written. The key
            // moves only when includeKey is true, so by default the target's identity survives the
            // copy.
            if(includeKey){value.IssuePriorityTypeID = result.IssuePriorityTypeID; }
            value.Name = result.Name;
            value.Image = result.Image;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }

        /// <summary>
        /// Inplace copy from Business to Data
        /// </summary>
        /// <param name="result"></param>
        /// <param name="value"></param>
        public void Map(BugTracker.BusinessEntities.Entities.Issue.IssuePriorityType result, BugTracker.DataAccess.Data.IssuePriorityType value, bool includeKey = false)
        {
            // Copies business values onto an existing data object. For example, if the source has
            // IssuePriorityTypeID 1 and the target has 4, the target stays 4 unless includeKey is
            // passed as true.
            if(includeKey){value.IssuePriorityTypeID = result.IssuePriorityTypeID; }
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
