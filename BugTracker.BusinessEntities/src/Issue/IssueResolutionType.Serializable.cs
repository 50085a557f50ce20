using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    /// <summary>
    /// The attribute must stay here because derived types never inherit Serializable.
    /// </summary>
    [Serializable]
    public  partial class IssueResolutionType: BaseEntity
    {
    }
}
