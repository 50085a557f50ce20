using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Attachments
{
    /// <summary>
    /// Declares no state of its own; its fields are in Attachment.cs.
    /// </summary>
    [Serializable]
    public partial class Attachment : BaseEntity
    {

    }
}
