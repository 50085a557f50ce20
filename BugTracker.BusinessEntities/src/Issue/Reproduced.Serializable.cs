using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Issue
{
    /// <summary>
    /// Its state is in Reproduced.cs; the attribute is not inherited.
    /// </summary>
    [Serializable]
    public partial class Reproduced : BaseEntity
    {
    }
}
