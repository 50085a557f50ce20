using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Company
{
    #region Company
    /// <summary>
    /// Holds no members, so it stores only what BaseEntity defines.
    /// </summary>
    [Serializable]
    public class Company : BaseEntity
    {
    }
    #endregion
}
