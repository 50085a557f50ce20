using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.ReportedBy
{
    /// <summary>
    /// Nothing is added here; the stored data is in ReportedBy.cs.
    /// </summary>
    [Serializable]
    public partial class ReportedBy : BaseEntity
    {
    }
}
