/*
 * Attachment data-service contract: IDataService over Attachment, adding no members of its own.
 */
using BugTracker.Core.Infrastructure.Interfaces;

namespace BugTracker.BusinessLogic.Attachments
{
    public interface IAttachmentService : IDataService<BusinessEntities.Entities.Attachments.Attachment>
    {
    }
}
