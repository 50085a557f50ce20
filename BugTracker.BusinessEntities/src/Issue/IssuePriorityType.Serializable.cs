using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    /// <summary>
    /// Without this attribute, serializing an instance throws despite the base.
    /// </summary>
    [Serializable]
    public partial class IssuePriorityType :BaseEntity
    {
    }
}
