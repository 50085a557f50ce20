using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Company
{
    #region CompanyType
    /// <summary>
    /// Adds no members; the rest of CompanyType is in CompanyType.cs.
    /// </summary>
    [Serializable]
    public partial class CompanyType : BaseEntity
    {
    }
    #endregion
}
