using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    /// <summary>
    /// Serializable is not inherited from BaseEntity, so this type must declare it.
    /// </summary>
    [Serializable]
    public partial class IssueStatusType :BaseEntity
    {
    }
}
