using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    /// <summary>
    /// Adds no members; the rest of Category is in Category.cs.
    /// </summary>
    [Serializable]
    public partial class Category : BaseEntity
    {
    
    }
}
