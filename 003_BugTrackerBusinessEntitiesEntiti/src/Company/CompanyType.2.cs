using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Company
{
    #region CompanyType
    /// <summary>
    /// Adds no members; all serialized state comes from BaseEntity's fields.
    /// </summary>
    [Serializable]
    public class CompanyType : BaseEntity
    {
    }
    #endregion
}
