using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    /// <summary>
    /// Adds no members; serialization covers only BaseEntity's fields.
    /// </summary>
    [Serializable]
    public class Category : BaseEntity
    {
    
    }
}
