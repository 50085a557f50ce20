/*
 * Reads and writes work-log rows from the BugTracker data context, turning each stored row into a
 * WorkLog business entity through the injected mapper, and turning entities back into rows on
 * insert and update. Every query first drops rows flagged IsDeleted. Load and the string-based
 * PageSortWhere overload also drop inactive rows. Deletion is soft: it sets IsDeleted and saves,
 * so the row stays in the table but vanishes from every read here. The paging methods share a
 * zero-based page index, a total count returned through an out parameter, and Dynamic LINQ strings
 * for sorting and filtering, with column names and directions checked by MemberPath and
 * SortDirection before they reach the query text.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.DataAccess.Data;
using WorkLogEntity = BugTracker.BusinessEntities.Entities.WorkLog.WorkLog;

#endregion

namespace BugTracker.BusinessLogic.WorkLog
{
    /// <summary>
    /// Serves both the work-log specific interface and the generic data-service contract over the
    /// same context.
    /// </summary>
    public class WorkLogService : IWorkLogService, IDataService<WorkLogEntity>
    {
        private BugTrackerEntities db = null;
        private IWorkLogMapper mapper = null;

        /// <summary>
        /// Both dependencies are required. The context is kept for the service's lifetime, so each
        /// SaveChanges call persists whatever that context is tracking.
        /// </summary>
        public WorkLogService(BugTrackerEntities db, WorkLogMapper mapper)
        {
            if (db == null) throw new ArgumentNullException("db");
            if (mapper == null) throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }

        public IList<WorkLogEntity> Load()
        {
            IList<WorkLogEntity> entities = null;
            // Only rows that are both active and not deleted are returned.
            var models = db.WorkLogs.Where(item => item.IsActive == true && item.IsDeleted == false);

            if (models != null)
            {
                entities = new List<WorkLogEntity>();

                // Enumerating runs the query, and each row is mapped one at a time into a new
                // entity list.
                foreach (var model in models)
                    entities.Add(
                        mapper.Map(
                            model));
            }

            return entities;
        }

        public IList<WorkLogEntity> LoadIncludeInactive()
        {
            IList<WorkLogEntity> entities = null;
            // Inactive rows are kept here; only soft-deleted ones are excluded.
            var models = db.WorkLogs.Where(item => item.IsDeleted == false);

            if (models != null)
            {
                entities = new List<WorkLogEntity>();

                foreach (var model in models)
                    entities.Add(
                        mapper.Map(
                            model));
            }

            return entities;
        }

        public IList<WorkLogEntity> Page(int pageIndex, int pageSize, out int count)
        {
            IList<WorkLogEntity> entities = null;

            // The count covers all non-deleted rows, whatever page is requested.
            count = Count();
            // Ordering by WorkLogID gives Skip and Take a stable sequence. With pageIndex 2 and
            // pageSize 20, rows 41 to 60 of that order are returned.
            var models = db.WorkLogs.Where(item => item.IsDeleted == false)
                .OrderBy(item => item.WorkLogID)
                .Skip(pageIndex * pageSize)
                .Take(pageSize);

            if (models != null)
            {
                entities = new List<WorkLogEntity>();

                foreach (var model in models)
                    entities.Add(
                        mapper.Map(
                            model));
            }

            return entities;
        }

        public IList<WorkLogEntity> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<WorkLogEntity> entities = null;

            count = Count();
            var source = db.WorkLogs.Where(item => item.IsDeleted == false);
            // With sortColumn "entrydate" and sortDirection "DESC" the ordering text becomes
            // "it.entrydate desc", where "it" names the current row in Dynamic LINQ.
            var models = source
                .OrderBy("it." + MemberPath(source, sortColumn) + " " + SortDirection(sortDirection))
                .Skip(pageIndex * pageSize)
                .Take(pageSize);

            if (models != null)
            {
                entities = new List<WorkLogEntity>();

                foreach (var model in models)
                    entities.Add(
                        mapper.Map(
                            model));
            }

            return entities;
        }

        public IList<WorkLogEntity> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<WorkLogEntity> entities = null;

            var source = db.WorkLogs.Where(item => item.IsDeleted == false);
            // The filter value goes in as parameter @0 and is compared for equality, so it is
            // never spliced into the expression text. Only the column name is, after MemberPath
            // has checked it.
            var filtered = source.Where("it." + MemberPath(source, whereColumn) + "=@0", whereClause);
            // Counted after filtering but before paging, so it reports how many rows match, not
            // how many are on this page.
            count = filtered.Count();
            var models = filtered
                .OrderBy("it." + MemberPath(source, sortColumn) + " " + SortDirection(sortDirection))
                .Skip(pageIndex * pageSize)
                .Take(pageSize);

            if (models != null)
            {
                entities = new List<WorkLogEntity>();

                foreach (var model in models)
                    entities.Add(
                        mapper.Map(
                            model));
            }

            return entities;
        }

        /// <summary>
        /// Checks a column, optionally dotted such as "A.B", by walking public instance properties
        /// of the row type, ignoring case, one segment at a time. Each segment is looked up on the
        /// type of the previous one.
        /// </summary>
        private static string MemberPath<T>(IQueryable<T> source, string column)
        {
            var type = typeof(T);
            foreach (var part in (column ?? string.Empty).Split('.'))
            {
                var property = type.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                // A null or empty column splits to one empty segment, which matches no property,
                // so it throws here rather than reaching the Trim below.
                if (property == null) throw new ArgumentException("Unknown column: " + column, "column");
                type = property.PropertyType;
            }
            // Returns the caller's spelling, trimmed, rather than the declared property casing.
            // Dynamic LINQ resolves the name itself.
            return column.Trim();
        }

        /// <summary>
        /// Accepts only the four Dynamic LINQ direction words, in any case, and returns them in
        /// lower case. Anything else throws.
        /// </summary>
        private static string SortDirection(string direction)
        {
            var value = (direction ?? string.Empty).Trim();
            // A blank direction adds nothing after the column name, leaving Dynamic LINQ's default
            // ascending order.
            if (value.Length == 0) return value;
            foreach (var allowed in new[] { "asc", "ascending", "desc", "descending" })
                if (string.Equals(value, allowed, StringComparison.OrdinalIgnoreCase)) return allowed;
            throw new ArgumentException("Unknown sort direction: " + direction, "direction");
        }

        /// <summary>
        /// Returns null when the id is missing or soft-deleted. Inactive rows are still returned.
        /// </summary>
        public WorkLogEntity LoadById(int id)
        {
            var model = db.WorkLogs.Where(models => models.WorkLogID == id
                && models.IsDeleted == false)
                .FirstOrDefault();

            return model != null ? mapper.Map(model) : null;
        }

        public WorkLogEntity LoadByGuid(Guid guid)
        {
            var model = db.WorkLogs.Where(models => models.RowGuid == guid
                && models.IsDeleted == false)
                .FirstOrDefault();

            return model != null ? mapper.Map(model) : null;
        }

        public int Count()
        {
            return db.WorkLogs.Where(models => models.IsDeleted == false).Count();
        }

        public int CountIncludeInactive()
        {
            return db.WorkLogs.Where(models => models.IsDeleted == false).Count();
        }

        public bool HasChanged(int id)
        {
            // First throws InvalidOperationException when no non-deleted row has this id.
            // Otherwise the row's ModifiedOn is compared with the current local time.
            return db.WorkLogs.Where(models => models.WorkLogID == id && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now;
        }

        public bool HasChanged(Guid guid)
        {
            return db.WorkLogs.Where(models => models.RowGuid == guid && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now;
        }

        /// <summary>
        /// Looks the row up by the entity's id. It does nothing when the row is missing or
        /// soft-deleted.
        /// </summary>
        public void MakeInactive(WorkLogEntity value)
        {
            var model = db.WorkLogs.Where(models => models.WorkLogID == value.WorkLogID && models.IsDeleted == false).FirstOrDefault();

            if (model != null)
            {
                model.IsActive = false;
                db.SaveChanges();
            }
        }

        public void InsertObject(WorkLogEntity value)
        {
            // The entity is mapped into a new data row and saved at once. No duplicate check is
            // made here; HasDuplicate is a separate call.
            db.WorkLogs.AddObject(mapper.Map(value));
            db.SaveChanges();
        }

        public void UpdateObject(WorkLogEntity value)
        {
            // First throws InvalidOperationException when the id is missing or soft-deleted.
            var model = db.WorkLogs.Where(models => models.WorkLogID == value.WorkLogID && models.IsDeleted == false).First();

            if (model != null)
            {
                // The mapper copies the entity's values onto the tracked row, and SaveChanges then
                // writes them.
                mapper.Map(model, value, false);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Soft delete: the row keeps its data but every read in this service skips it from now on.
        /// </summary>
        public void DeleteObject(WorkLogEntity value)
        {
            var model = db.WorkLogs.Where(models => models.WorkLogID == value.WorkLogID && models.IsDeleted == false).FirstOrDefault();

            if (model != null)
            {
                model.IsDeleted = true;
                db.SaveChanges();
            }
        }

        public void DeleteObject(int id)
        {
            var model = db.WorkLogs.Where(models => models.WorkLogID == id && models.IsDeleted == false).FirstOrDefault();

            if (model != null)
            {
                model.IsDeleted = true;
                db.SaveChanges();
            }
        }

        public void DeleteObject(Guid guid)
        {
            var model = db.WorkLogs.Where(models => models.RowGuid == guid && models.IsDeleted == false).FirstOrDefault();

            if (model != null)
            {
                model.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// A duplicate is any non-deleted row with the same issue, the same user and exactly equal
        /// EntryDate. Inactive rows count as duplicates.
        /// </summary>
        public bool HasDuplicate(WorkLogEntity value)
        {
            var model = db.WorkLogs.Where(models => models.IssueID == value.IssueID
                && models.UserId == value.UserId
                && models.EntryDate == value.EntryDate
                && models.IsDeleted == false)
                .FirstOrDefault();

            return model != null;
        }

        public IList<WorkLogEntity> PageSortWhere(int pageIndex, int pageSize, string whereClause, string whereParam, string sortExpression, out int count)
        {
            IList<WorkLogEntity> entities = null;
            var models = db.WorkLogs.Where(item => item.IsActive == true && item.IsDeleted == false).Where(whereClause, whereParam);

            // The total is taken after the caller's filter and before Skip and Take.
            count = models.Count();
            var selected = models.OrderBy(sortExpression)
                .Skip(pageIndex * pageSize)
                .Take(pageSize);

            if (selected != null)
            {
                entities = new List<WorkLogEntity>();

                foreach (var model in selected)
                    entities.Add(
                        mapper.Map(
                            model));
            }

            return entities;
        }
    }
}
