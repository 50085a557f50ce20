using System;

namespace BugTracker.Core.Infrastructure.Entities
{
    /// <summary>
    /// Base entity class from which all business entities are based.
    /// </summary>
    
    [Serializable]
    public abstract class BaseEntity
    {
        /// <summary>
        /// Constructor
        /// </summary>
        protected BaseEntity()
        {
        }
    }
}
