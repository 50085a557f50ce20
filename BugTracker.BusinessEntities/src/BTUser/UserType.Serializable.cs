using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.BTUser
{
    /// <summary>
    /// Serializable is not inherited, so this class declares it.
    /// </summary>
    [Serializable]
    public partial class UserType : BaseEntity
    {

    }
}
