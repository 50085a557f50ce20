using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Project
{
    /// <summary>
    /// Its state is in PlatformType.cs; keep the attribute for serialization.
    /// </summary>
    [Serializable]
    public partial class PlatformType : BaseEntity
    {
    }
}
