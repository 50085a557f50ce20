using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Project
{
    /// <summary>
    /// Removing the attribute makes runtime serialization of builds fail.
    /// </summary>
    [Serializable]
    public partial class Build : BaseEntity
    {
    }
}
