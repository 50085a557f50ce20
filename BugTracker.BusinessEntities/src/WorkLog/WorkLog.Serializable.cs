using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.WorkLog
{
    /// <summary>
    /// Each subclass must carry Serializable itself; the base's attribute does not pass down.
    /// </summary>
    [Serializable]
    public partial class WorkLog : BaseEntity
    {
    }
}
