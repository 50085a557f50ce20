using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    /// <summary>
    /// New fields added here serialize too unless marked NonSerialized.
    /// </summary>
    [Serializable]
    public  partial class Issue : BaseEntity
    {
    }
}
