using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.ReportedBy
{
    /// <summary>
    /// All stored data comes from BaseEntity; nothing is added here.
    /// </summary>
    [Serializable]
    public class ReportedBy : BaseEntity
    {
    }
}
