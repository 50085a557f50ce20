/*
 * Reads and changes Project rows through a shared BugTrackerEntities context and converts them to
 * business entities with the project mapper. Reads and counts see only active, non-deleted rows
 * unless the method name says IncludeInactive. Paged reads report the total matching count through
 * an out parameter. Removal is soft: MakeInactive clears IsActive and DeleteObject sets IsDeleted,
 * leaving the row in the table. Every change calls SaveChanges at once, so each call is its own
 * save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Dynamic.Core;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.BusinessEntities.Entities.Project;
using BugTracker.DataAccess.Data;

namespace BugTracker.BusinessLogic.Project
{
    public class ProjectService : IProjectService
    {
        #region Setup
        /// <summary>
        /// One context serves every method, so entities loaded by one call stay tracked by the same
        /// context used in the next.
        /// </summary>
        private BugTrackerEntities db = null;
        private IProjectMapper mapper = null;

        /// <summary>
        /// Accepts the concrete ProjectMapper but stores it as IProjectMapper. Either argument
        /// being null throws ArgumentNullException before anything is assigned.
        /// </summary>
        public ProjectService(BugTrackerEntities db, ProjectMapper mapper)
        {
            if (db == null)
                throw new ArgumentNullException("db");
            if (mapper == null)
                throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }
        #endregion

        // ----------------------------------------------------------------
        // Read
        // ----------------------------------------------------------------
        public IList<BugTracker.BusinessEntities.Entities.Project.Project> Load()
        {
            IList<BusinessEntities.Entities.Project.Project> values = null;
            // The query runs when the foreach enumerates it; an empty table gives an empty list
            // rather than null.
            var results = db.Projects.Where(models => models.IsActive == true && models.IsDeleted == false);
            if (results != null)
            {
                values = new List<BusinessEntities.Entities.Project.Project>();
                foreach (var result in results)
                    values.Add(mapper.Map(result));
            }
            return values;
        }
        public IList<BugTracker.BusinessEntities.Entities.Project.Project> LoadIncludeInactive()
        {
            IList<BusinessEntities.Entities.Project.Project> values = null;
            // Same as Load, except that inactive rows are kept and only deleted ones are excluded.
            var results = db.Projects.Where(models => models.IsDeleted == false);
            if (results != null)
            {
                values = new List<BusinessEntities.Entities.Project.Project>();
                foreach (var result in results)
                    values.Add(mapper.Map(result));
            }
            return values;
        }
        public IList<BugTracker.BusinessEntities.Entities.Project.Project> Page(int pageIndex, int pageSize, out int count)
        {
            IList<BusinessEntities.Entities.Project.Project> values = null;
            // count is the total of active, non-deleted projects, not the size of this page.
            count = this.Count();
            // Entity Framework needs an ordered query before Skip, hence OrderBy on ProjectID.
            // pageIndex is zero-based: pageIndex 2 with pageSize 10 skips 20 rows and returns rows
            // 21 to 30.
            var results = db.Projects.Where(models => models.IsActive == true && models.IsDeleted == false).OrderBy(models => models.ProjectID).Skip(pageIndex * pageSize).Take(pageSize);
            if (results != null)
            {
                values = new List<BusinessEntities.Entities.Project.Project>();
                foreach (var result in results)
                    values.Add(mapper.Map(result));
            }
            return values;
        }
        public IList<BugTracker.BusinessEntities.Entities.Project.Project> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<BusinessEntities.Entities.Project.Project> values = null;
            count = this.Count();
            // The sort is built as text for System.Linq.Dynamic.Core. For example, sortColumn
            // "Name" and sortDirection "DESC" give "it.Name DESC"; the paging arithmetic matches
            // Page.
            var results = db.Projects.Where(models => models.IsActive == true && models.IsDeleted == false).OrderBy("it." + sortColumn + " " + sortDirection).Skip(pageIndex * pageSize).Take(pageSize);
            if (results != null)
            {
                values = new List<BusinessEntities.Entities.Project.Project>();
                foreach (var result in results)
                    values.Add(mapper.Map(result));
            }
            return values;
        }
        public IList<BugTracker.BusinessEntities.Entities.Project.Project> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<BusinessEntities.Entities.Project.Project> values = null;
            // Adds an equality filter on a named column, passing whereClause as parameter @0. For
            // example, whereColumn "Name" and whereClause "Alpha" give "it.Name = @0" with @0 =
            // "Alpha".
            var filtered = db.Projects.Where(models => models.IsActive == true && models.IsDeleted == false).Where("it." + whereColumn + " = @0", whereClause);
            // Counted after filtering but before paging, so count is the number of matching
            // projects, unlike Page and PageSort, which count all active ones.
            count = filtered.Count();
            var results = filtered.OrderBy("it." + sortColumn + " " + sortDirection).Skip(pageIndex * pageSize).Take(pageSize);
            if (results != null)
            {
                values = new List<BusinessEntities.Entities.Project.Project>();
                foreach (var result in results)
                    values.Add(mapper.Map(result));
            }
            return values;
        }

        // ----------------------------------------------------------------
        // Single
        // ----------------------------------------------------------------
        public BugTracker.BusinessEntities.Entities.Project.Project LoadById(int id)
        {
            // Returns null when no active, non-deleted project has this ID; inactive or deleted
            // rows are treated as absent.
            DataAccess.Data.Project result = db.Projects.Where(models => models.ProjectID == id && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            return result != null ? mapper.Map(result) : null;
        }
        public BugTracker.BusinessEntities.Entities.Project.Project LoadByGuid(Guid guid)
        {
            // Lookup by RowGuid under the same active and non-deleted filter, with the same null
            // result when nothing matches.
            DataAccess.Data.Project result = db.Projects.Where(models => models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            return result != null ? mapper.Map(result) : null;
        }

        // ----------------------------------------------------------------
        // Utility
        // ----------------------------------------------------------------
        public int Count()
        {
            return db.Projects.Where(models => models.IsActive == true && models.IsDeleted == false).Count();
        }
        public int CountIncludeInactive()
        {
            return db.Projects.Where(models => models.IsDeleted == false).Count();
        }

        public bool HasChanged(int id)
        {
            // First throws InvalidOperationException when no active, non-deleted row matches.
            // Otherwise the result is true only when ModifiedOn is later than the current local
            // time.
            return db.Projects.Where(models => models.ProjectID == id && models.IsActive == true && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now;
        }
        public bool HasChanged(Guid guid)
        {
            // Guid-keyed form of the check above, with the same throw when nothing matches.
            return db.Projects.Where(models => models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now;
        }

        public void MakeInactive(BugTracker.BusinessEntities.Entities.Project.Project value)
        {
            // Only an active, non-deleted row is found, so calling this on an inactive project
            // does nothing and saves nothing.
            var result = db.Projects.Where(models => models.ProjectID == value.ProjectID && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            if (result != null)
            {
                result.IsActive = false;
                db.SaveChanges();
            }
        }

        // ----------------------------------------------------------------
        // Mutation
        // ----------------------------------------------------------------
        public void InsertObject(BugTracker.BusinessEntities.Entities.Project.Project value)
        {
            // The entity is mapped to a new data row, added to the context and saved immediately.
            db.Projects.AddObject(mapper.Map(value));
            db.SaveChanges();
        }
        public void UpdateObject(BugTracker.BusinessEntities.Entities.Project.Project value)
        {
            // The lookup uses only ProjectID from the incoming entity, filtered to active,
            // non-deleted rows.
            DataAccess.Data.Project result = db.Projects.Where(models => models.ProjectID == value.ProjectID && models.IsActive == true && models.IsDeleted == false).First();
            if (result != null)
            {
                // The tracked row and the incoming entity go to the mapper, and SaveChanges writes
                // whatever changes the context is tracking.
                mapper.Map(result, value);
                db.SaveChanges();
            }
        }

        public void DeleteObject(BugTracker.BusinessEntities.Entities.Project.Project value)
        {
            // Soft delete: IsDeleted is set and the row stays in the table. Because the lookup
            // requires IsActive, an inactive project is not found, and nothing is saved.
            var result = db.Projects.Where(models => models.ProjectID == value.ProjectID && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }
        public void DeleteObject(int id)
        {
            // ID-based soft delete, with the same active-only match as the overload above.
            var result = db.Projects.Where(models => models.ProjectID == id && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }
        public void DeleteObject(Guid guid)
        {
            // RowGuid-based soft delete, with the same active-only match.
            var result = db.Projects.Where(models => models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

        public bool HasDuplicate(BugTracker.BusinessEntities.Entities.Project.Project value)
        {
            // Checks for an exact name match among active, non-deleted projects only. An inactive
            // or deleted project with the same name does not count as a duplicate, and neither
            // does the project itself being excluded, so an unchanged existing project reports a
            // duplicate of itself.
            var result = db.Projects.Where(models => models.Name == value.Name && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            return result != null;
        }

    }
}
