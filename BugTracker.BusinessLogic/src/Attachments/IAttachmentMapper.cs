using BugTracker.BusinessEntities.Entities.Attachments;
using BugTracker.DataAccess.Data;

namespace BugTracker.BusinessLogic.Attachments
{
    #region For Mapper

    /// <summary>
    /// For Mapper
    /// </summary>
    public interface IAttachmentMapper
    {
        /// <summary>
        /// Builds a data-layer attachment from a business attachment.
        /// </summary>
        DataAccess.Data.Attachment Map(BusinessEntities.Entities.Attachments.Attachment value);

        BusinessEntities.Entities.Attachments.Attachment Map(DataAccess.Data.Attachment value);

        /// <summary>
        /// Copies values into an existing business attachment. The key is copied only when
        /// includeKey is true.
        /// </summary>
        void Map(DataAccess.Data.Attachment result, BusinessEntities.Entities.Attachments.Attachment value, bool includeKey = false);

        void Map(BusinessEntities.Entities.Attachments.Attachment result, DataAccess.Data.Attachment value, bool includeKey = false);
    }
    #endregion
}
