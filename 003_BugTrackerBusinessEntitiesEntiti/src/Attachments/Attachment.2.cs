using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Attachments
{
    /// <summary>
    /// Declares no state of its own; only BaseEntity's fields are serialized.
    /// </summary>
    [Serializable]
    public class Attachment : BaseEntity
    {

    }
}
