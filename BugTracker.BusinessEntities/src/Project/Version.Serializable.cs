using System;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.BusinessEntities.Entities.Project
{
    /// <summary>
    /// The attribute is not inherited, so removing it stops this type serializing; importing this
    /// namespace alongside System makes Version ambiguous.
    /// </summary>
    [Serializable]
    public partial class Version : BaseEntity
    {

    }
}
