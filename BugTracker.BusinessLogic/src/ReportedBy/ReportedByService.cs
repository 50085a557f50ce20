/*
 * Reads and writes ReportedBy records through an Entity Framework context, converting between
 * stored rows and business entities with the injected mapper. Every query filters on two flags:
 * IsDeleted marks soft-deleted rows that no method ever returns, and IsActive hides rows from all
 * reads except the IncludeInactive variants. Deletion and deactivation only flip those flags and
 * call SaveChanges, so rows are never physically removed here. Paging methods take a zero-based
 * page index and report a total count through an out parameter, and the sorted and filtered
 * variants build their clauses as strings parsed by System.Linq.Dynamic.Core.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.DataAccess.Data;
using BugTracker.BusinessEntities.Entities.ReportedBy;
using System.Linq.Expressions;
using System.Linq.Dynamic.Core;

namespace BugTracker.BusinessLogic.ReportedBy
{
    /// <summary>
    /// Both interfaces are served by the same methods. Each public call runs its own query against
    /// the shared context, and each write calls SaveChanges before returning.
    /// </summary>
    public class ReportedByService : IReportedByService, IDataService<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy>
    {
        #region fields
        /// <summary>
        /// Context shared by every method. Rows loaded through it stay tracked, which is what lets
        /// the flag changes and updates below be saved with a plain SaveChanges call.
        /// </summary>
        private BugTrackerEntities db = null;
        /// <summary>
        /// Converts stored rows to business entities on reads, and business entities back to stored
        /// rows on insert. It is held through its interface although the constructor takes the
        /// concrete type.
        /// </summary>
        private IReportedByMapper mapper = null;
        #endregion

        #region constructor
        /// <summary>
        /// Default Ctor
        /// </summary>
        /// <param name="db">Database context</param>
        /// <param name="mapper">Entity mapper</param>
        public ReportedByService(BugTrackerEntities db, ReportedByMapper mapper)
        {
            // Both dependencies are checked here so that no later method has to guard against a
            // null context or mapper.
            if (db == null)
                throw new ArgumentNullException("db");

            if (mapper == null)
                throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }
        #endregion

        #region IReportedByService Members
        /// <summary>
        /// Return all
        /// </summary>
        /// <returns>IList of ReportedBy</returns>
        public IList<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy> Load()
        {
            IList<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy> list = null;

            // The query is deferred: it runs once when the foreach below enumerates it, and each
            // row is mapped as it streams in. With no matching rows the result is an empty list.
            var selection = from models in db.ReportedBies
                            where models.IsActive == true
                                     && models.IsDeleted == false
                            select models;
            if (selection != null)
            {
                list = new List<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy>();
                foreach (var row in selection)
                    list.Add(mapper.Map(row));
            }
            return list;
        }
        /// <summary>
        /// Return all, including inactive
        /// </summary>
        /// <returns>IList of ReportedBy</returns>
        public IList<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy> LoadIncludeInactive()
        {
            IList<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy> list = null;

            // Only IsDeleted is checked, so rows made inactive by MakeInactive are included here
            // but soft-deleted rows are not.
            var selection = from models in db.ReportedBies
                            where models.IsDeleted == false
                            select models;
            if (selection != null)
            {
                list = new List<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy>();
                foreach (var row in selection)
                    list.Add(mapper.Map(row));
            }
            return list;
        }
        /// <summary>
        /// Return all, paginated
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="count"></param>
        /// <returns>IList of ReportedBy</returns>
        public IList<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy> Page(int pageIndex, int pageSize, out int count)
        {
            IList<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy> list = null;
            // The count is the total of active, non-deleted rows, not the size of the returned
            // page, so callers can work out the number of pages.
            count = Count();

            // Ordering by ReportedByID gives a fixed order before Skip and Take. With pageIndex 2
            // and pageSize 10 it skips 20 rows and returns rows 21 to 30, and a page past the end
            // returns an empty list.
            var selection = (from models in db.ReportedBies
                             where models.IsActive == true
                                      && models.IsDeleted == false
                             orderby models.ReportedByID
                             select models)
                            .Skip(pageIndex * pageSize)
                            .Take(pageSize);
            if (selection != null)
            {
                list = new List<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy>();
                foreach (var row in selection)
                    list.Add(mapper.Map(row));
            }
            return list;
        }
        /// <summary>
        /// Return all, paginated and sorted
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="count"></param>
        /// <returns>IList of ReportedBy</returns>
        public IList<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy> list = null;
            // As in Page, the count covers all active, non-deleted rows regardless of sorting.
            count = Count();

            // The sort is built as text for Dynamic LINQ, where "it" refers to the current row:
            // sortColumn LastName with sortDirection desc gives "it.LastName desc". sortColumn
            // must name a property of the stored row, otherwise Dynamic LINQ cannot parse the
            // ordering.
            var selection = (from models in db.ReportedBies
                             where models.IsActive == true
                                      && models.IsDeleted == false
                             select models)
                            .OrderBy("it." + sortColumn + " " + sortDirection)    // System.Linq.Dynamic.Core
                            .Skip(pageIndex * pageSize)
                            .Take(pageSize);
            if (selection != null)
            {
                list = new List<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy>();
                foreach (var row in selection)
                    list.Add(mapper.Map(row));
            }
            return list;
        }
        /// <summary>
        /// Return all, paginated, filtered and sorted
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="count"></param>
        /// <returns>IList of ReportedBy</returns>
        public IList<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy> list = null;
            // The filter is an equality test with whereClause passed as parameter @0. For example,
            // whereColumn Email compares it.Email with the given string, on top of the active and
            // non-deleted conditions.
            var filtered = (from models in db.ReportedBies
                            where models.IsActive == true
                                     && models.IsDeleted == false
                            select models)
                           .Where("it." + whereColumn + " = @0", whereClause);  // System.Linq.Dynamic.Core
            // Unlike Page and PageSort, the count here is taken after filtering, so it reflects
            // only the matching rows. It runs as a separate query from the page fetch below.
            count = filtered.Count();

            // Sorting and then paging are applied to the filtered query, so the page is cut from
            // the sorted matching rows.
            var selection = filtered
                            .OrderBy("it." + sortColumn + " " + sortDirection)    // System.Linq.Dynamic.Core
                            .Skip(pageIndex * pageSize)
                            .Take(pageSize);
            if (selection != null)
            {
                list = new List<BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy>();
                foreach (var row in selection)
                    list.Add(mapper.Map(row));
            }
            return list;
        }
        /// <summary>
        /// Return row by id
        /// </summary>
        /// <param name="id">Row id</param>
        /// <returns>ReportedBy</returns>
        public BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy LoadById(int id)
        {
            // FirstOrDefault yields null when the id does not exist or the row is inactive or
            // deleted. The method then returns null rather than throwing.
            var selection = (from models in db.ReportedBies
                             where models.ReportedByID == id
                                      && models.IsActive == true
                                      && models.IsDeleted == false
                             select models).FirstOrDefault();
            return selection != null ? mapper.Map(selection) : null;
        }
        /// <summary>
        /// Return row by guid
        /// </summary>
        /// <param name="guid">Row guid</param>
        /// <returns>ReportedBy</returns>
        public BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy LoadByGuid(Guid guid)
        {
            // Same lookup as LoadById but keyed on RowGuid. No match, including an inactive or
            // deleted row, gives null.
            var selection = (from models in db.ReportedBies
                             where models.RowGuid == guid
                                      && models.IsActive == true
                                      && models.IsDeleted == false
                             select models).FirstOrDefault();
            return selection != null ? mapper.Map(selection) : null;
        }
        /// <summary>
        /// Count active records
        /// </summary>
        /// <returns>Count</returns>
        public int Count()
        {
            // The count is computed by the database. Page and PageSort use it for their out count.
            return (from models in db.ReportedBies
                    where models.IsActive == true
                          && models.IsDeleted == false
                    select models).Count();
        }
        /// <summary>
        /// Count all records
        /// </summary>
        /// <returns>Count</returns>
        public int CountIncludeInactive()
        {
            // Covers the same row set as LoadIncludeInactive, so it can serve as that list's
            // total.
            return (from models in db.ReportedBies
                    where models.IsDeleted == false
                    select models).Count();
        }
        /// <summary>
        /// Check modified date to determine if row has changed
        /// </summary>
        /// <param name="id">Row id</param>
        /// <returns>bool changed</returns>
        public bool HasChanged(int id)
        {
            // First throws InvalidOperationException when no active, non-deleted row has this id,
            // so callers must pass an id that exists and is active.
            var current = (from models in db.ReportedBies
                           where models.ReportedByID == id
                                      && models.IsActive == true
                                      && models.IsDeleted == false
                           select models.ModifiedOn).First();
            // True only when the stored ModifiedOn lies later than the local clock at the moment
            // of the call.
            return current > DateTime.Now;
        }
        /// <summary>
        /// Check modified date, by rowguid, to determine if row has changed
        /// </summary>
        /// <param name="guid">Row guid</param>
        /// <returns>bool changed</returns>
        public bool HasChanged(Guid guid)
        {
            // Same check keyed on RowGuid. First throws when nothing matches.
            var current = (from models in db.ReportedBies
                           where models.RowGuid == guid
                                      && models.IsActive == true
                                      && models.IsDeleted == false
                           select models.ModifiedOn).First();
            return current > DateTime.Now;
        }
        /// <summary>
        /// Make inactive
        /// </summary>
        /// <param name="value">Row to make inactive</param>
        public void MakeInactive(BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy value)
        {
            // Only the ReportedByID of value is read. A row that is already inactive or deleted is
            // not found, and the method then does nothing and saves nothing.
            var selection = (from models in db.ReportedBies
                             where models.ReportedByID == value.ReportedByID
                                      && models.IsActive == true
                                      && models.IsDeleted == false
                             select models).FirstOrDefault();
            if (selection != null)
            {
                // The row stays in the table and remains visible to LoadIncludeInactive and
                // CountIncludeInactive.
                selection.IsActive = false;
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Add a new record
        /// </summary>
        /// <param name="value">ReportedBy</param>
        public void InsertObject(BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy value)
        {
            // The business entity is mapped to a new stored row before being added. SaveChanges
            // writes it at once, so each insert is its own save.
            db.ReportedBies.AddObject(mapper.Map(value));
            this.db.SaveChanges();
        }
        /// <summary>
        /// Update a record
        /// </summary>
        /// <param name="value">ReportedBy</param>
        public void UpdateObject(BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy value)
        {
            // First throws InvalidOperationException when the row is missing, inactive or deleted,
            // so an update never reaches an inactive row.
            var selection = (from models in db.ReportedBies
                             where models.ReportedByID == value.ReportedByID
                                      && models.IsActive == true
                                      && models.IsDeleted == false
                             select models).First();
            if (selection != null)
            {
                // The mapper receives the tracked row and the incoming entity. Because the row is
                // tracked by db, SaveChanges persists whatever the mapper sets on it.
                mapper.Map(selection, value, false);
                this.db.SaveChanges();
            }
        }
        /// <summary>
        /// Delete a record, by entity
        /// </summary>
        /// <param name="value">BusinessEntities.Entities.ReportedBy</param>
        public void DeleteObject(BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy value)
        {
            // Soft delete: only the ReportedByID of value is used, and only an active, non-deleted
            // row is found, so deleting an inactive row does nothing.
            var selection = (from models in db.ReportedBies
                             where models.ReportedByID == value.ReportedByID
                                      && models.IsActive == true
                                      && models.IsDeleted == false
                             select models).FirstOrDefault();
            if (selection != null)
            {
                // Setting IsDeleted hides the row from every read in this class, including the
                // IncludeInactive variants.
                selection.IsDeleted = true;
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Delete a record, by id
        /// </summary>
        /// <param name="id">Row id</param>
        public void DeleteObject(int id)
        {
            // Same soft delete keyed on the id. An unknown id is ignored without error.
            var selection = (from models in db.ReportedBies
                             where models.ReportedByID == id
                                      && models.IsActive == true
                                      && models.IsDeleted == false
                             select models).FirstOrDefault();
            if (selection != null)
            {
                selection.IsDeleted = true;
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Delete a record, by guid
        /// </summary>
        /// <param name="guid">Row guid</param>
        public void DeleteObject(Guid guid)
        {
            // Same soft delete keyed on RowGuid. A guid with no active, non-deleted row is
            // ignored.
            var selection = (from models in db.ReportedBies
                             where models.RowGuid == guid
                                      && models.IsActive == true
                                      && models.IsDeleted == false
                             select models).FirstOrDefault();
            if (selection != null)
            {
                selection.IsDeleted = true;
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Checks that no other record has the same domain key(s)
        /// </summary>
        /// <param name="value">BusinessEntities.Entities.ReportedBy</param>
        /// <returns>True if one or more have the same key</returns>
        public bool HasDuplicate(BugTracker.BusinessEntities.Entities.ReportedBy.ReportedBy value)
        {
            // The domain key is the combination of FirstName, LastName and Email. Only active,
            // non-deleted rows count, so an inactive or soft-deleted person with the same key does
            // not register as a duplicate.
            var selection = (from models in db.ReportedBies
                             where models.FirstName == value.FirstName
                                      && models.LastName == value.LastName
                                      && models.Email == value.Email
                                      && models.IsActive == true
                                      && models.IsDeleted == false
                             select models).FirstOrDefault();
            // FirstOrDefault stops at the first match, so the result is true for one or more
            // matches and false for none.
            return selection != null;
        }
        #endregion
    }
}
