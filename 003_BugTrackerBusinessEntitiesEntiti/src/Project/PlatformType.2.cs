using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Project
{
    /// <summary>
    /// Adds no state beyond BaseEntity; keep the attribute for serialization.
    /// </summary>
    [Serializable]
    public class PlatformType : BaseEntity
    {
    }
}
