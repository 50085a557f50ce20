using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Company
{
    #region Company
    /// <summary>
    /// Holds no members; the rest of Company is in Company.cs.
    /// </summary>
    [Serializable]
    public partial class Company : BaseEntity
    {
    }
    #endregion
}
