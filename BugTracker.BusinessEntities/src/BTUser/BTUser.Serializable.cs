using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.BTUser
{
    /// <summary>
    /// The attribute must be repeated here; derived types never inherit it.
    /// </summary>
    [Serializable]
    public partial class BTUser : BaseEntity
    {
    }
}
