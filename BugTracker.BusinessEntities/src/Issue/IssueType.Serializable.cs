using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    /// <summary>
    /// Without its own Serializable attribute this type could not serialize.
    /// </summary>
    [Serializable]
    public partial class IssueType :BaseEntity
    {
    }
}
