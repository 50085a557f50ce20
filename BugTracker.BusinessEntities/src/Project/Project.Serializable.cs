using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Project
{
    /// <summary>
    /// Serializable applies only to this exact type, not to subclasses.
    /// </summary>
    [Serializable]
    public  partial class Project : BaseEntity
    {
      
    }
}
