/*
 * Converts attachment records between the business-entity Attachment and the data-access
 * Attachment, in either direction. The two Map overloads that return a value build a fresh object
 * with all eleven fields copied, the key included. The two void overloads write into an object
 * that already exists, copying from the first argument into the second. They leave the target's
 * AttachmentID alone unless includeKey is true. A field added to either class has to be added in
 * all four methods, or it will silently drop out of that conversion.
 */
using BugTracker.BusinessEntities.Entities.Attachments;

namespace BugTracker.BusinessLogic.Attachments
{
    public class AttachmentMapper : IAttachmentMapper
    {
        /// <summary>
        /// Builds a new data-access row from a business entity; AttachmentID is copied as well, so
        /// the row carries whatever key the entity holds.
        /// </summary>
        public DataAccess.Data.Attachment Map(BugTracker.BusinessEntities.Entities.Attachments.Attachment value)
        {
            var result = new DataAccess.Data.Attachment()
            {
                AttachmentID = value.AttachmentID,
                WorkLogID = value.WorkLogID,
                Name = value.Name,
                ContentType = value.ContentType,
                ContentLength = value.ContentLength,
                ContentData = value.ContentData,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn
            };
            return result;
        }
        /// <summary>
        /// Mirror of the method above: a new business entity is built from a data row, with every
        /// field including the key.
        /// </summary>
        public BugTracker.BusinessEntities.Entities.Attachments.Attachment Map(DataAccess.Data.Attachment value)
        {
            var result = new BugTracker.BusinessEntities.Entities.Attachments.Attachment()
            {
                AttachmentID = value.AttachmentID,
                WorkLogID = value.WorkLogID,
                Name = value.Name,
                ContentType = value.ContentType,
                ContentLength = value.ContentLength,
                ContentData = value.ContentData,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn
            };
            return result;
        }

        /// <summary>
        /// The source is the first parameter (result) and the target is the second (value), despite
        /// the names. With includeKey at its default of false, the target keeps its own
        /// AttachmentID, so its identity survives the copy.
        /// </summary>
        public void Map(DataAccess.Data.Attachment result, BugTracker.BusinessEntities.Entities.Attachments.Attachment value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.AttachmentID = result.AttachmentID;
            }
            value.WorkLogID = result.WorkLogID;
            value.Name = result.Name;
            value.ContentType = result.ContentType;
            value.ContentLength = result.ContentLength;
            value.ContentData = result.ContentData;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }
        /// <summary>
        /// Same field-by-field copy in the opposite direction, from an entity into an existing data
        /// row, under the same key rule.
        /// </summary>
        public void Map(BugTracker.BusinessEntities.Entities.Attachments.Attachment result, DataAccess.Data.Attachment value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.AttachmentID = result.AttachmentID;
            }
            value.WorkLogID = result.WorkLogID;
            value.Name = result.Name;
            value.ContentType = result.ContentType;
            value.ContentLength = result.ContentLength;
            value.ContentData = result.ContentData;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }
    }
}
