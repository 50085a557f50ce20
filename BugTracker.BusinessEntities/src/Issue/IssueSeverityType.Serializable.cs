using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    /// <summary>
    /// Must stay Serializable on its own; the base's marking is insufficient.
    /// </summary>
    [Serializable]
    public partial class IssueSeverityType : BaseEntity
    {
    }
}
