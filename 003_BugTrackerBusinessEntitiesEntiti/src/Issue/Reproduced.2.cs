using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    /// <summary>
    /// Inherits all state from BaseEntity; the attribute is not inherited.
    /// </summary>
    [Serializable]
    public class Reproduced : BaseEntity
    {
    }
}
