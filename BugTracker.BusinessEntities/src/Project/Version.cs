/*
 * Names a project version with status flags and timestamps; code importing both System and this
 * namespace must qualify Version, since System.Version shares the name.
 */
using BugTracker.Core.Infrastructure.Entities;
using System;

namespace BugTracker.BusinessEntities.Entities.Project
{
    public partial class Version : BaseEntity
    {
        #region Properties

        public Int32 VersionID { get; set; }

        public String Name { get; set; }

        public Boolean IsActive { get; set; }

        public Boolean IsDeleted { get; set; }

        public Guid RowGuid { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        #endregion
    }
}
