/*
 * Provides create, read, update and soft-delete access to Version rows through the
 * BugTrackerEntities context, converting each row with the injected version mapper before it
 * leaves the service. Rows are never removed: deletion sets IsDeleted, deactivation clears
 * IsActive, and every query filters out deleted rows, so a deleted Version stays in the table but
 * is invisible to all reads, counts and duplicate checks. Reads run their query and copy the rows
 * into a new List of business objects. Writes look up the tracked row, change it and call
 * SaveChanges at once, so each write method is its own unit of work on the shared context.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using BugTracker.BusinessEntities.Entities.Project;
using BugTracker.DataAccess.Data;

#endregion

namespace BugTracker.BusinessLogic.Project
{
    /// <summary>
    /// Service implementation of Version CRUD functionality
    /// </summary>
    public class VersionService :
        IVersionService
    {
        #region Declarations

        /// <summary>
        /// Shared by every method; rows loaded through it stay tracked, so a change made to one is
        /// written by the next SaveChanges on this context.
        /// </summary>
        private BugTrackerEntities db = null;
        /// <summary>
        /// Typed as the interface, though the constructor only accepts the concrete VersionMapper.
        /// </summary>
        private IVersionMapper
            mapper = null;

        #endregion Declarations

        #region Constructor

        /// <summary>
        /// Constructor that takes the DB context and Object mapper
        /// </summary>
        /// <param name="db"></param>
        /// <param name="mapper"></param>
        public VersionService(BugTrackerEntities db, VersionMapper mapper)
        {
            // Failing at construction means no later method can meet a null context or mapper.
            if (db == null)
                throw new ArgumentNullException("db");

            if (mapper == null)
                throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }

        #endregion Constructor

        #region Read Methods

        /// <summary>
        /// Retrieve all active records that are not deleted
        /// </summary>
        /// <returns></returns>
        public IList<BugTracker.BusinessEntities.Entities.Project.Version
                         > Load()
        {
            IList<BugTracker.BusinessEntities.Entities.Project.Version
                         > obj = null;

            // Both flags are checked, so a row that is inactive or deleted is left out; LINQ
            // defers the query, so it only runs when the foreach below enumerates it.
            var result = (from models in db.Versions
                          where models.IsActive == true && models.IsDeleted == false
                          select models);

            if (result != null)
            {
                obj = new List<BugTracker.BusinessEntities.Entities.Project.Version
                         >();

                // Each row becomes a separate business object, so callers can change the list
                // without touching tracked rows.
                foreach (var model in result) obj.Add(mapper.Map(model));
            }

            return obj;
        }

        /// <summary>
        /// Retrieve all records that are not deleted
        /// </summary>
        /// <returns></returns>
        public IList<BugTracker.BusinessEntities.Entities.Project.Version
                         > LoadIncludeInactive()
        {
            IList<BugTracker.BusinessEntities.Entities.Project.Version
                         > obj = null;

            // Only IsDeleted is filtered, so inactive rows are returned too, unlike Load.
            var result = (from models in db.Versions
                          where models.IsDeleted == false
                          select models);

            if (result != null)
            {
                obj = new List<BugTracker.BusinessEntities.Entities.Project.Version
                         >();

                foreach (var model in result) obj.Add(mapper.Map(model));
            }

            return obj;
        }

        /// <summary>
        /// Retrieve a specific page of records
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public IList<BugTracker.BusinessEntities.Entities.Project.Version
                         > Page(int pageIndex,
                                int pageSize,
                                out int count)
        {
            IList<BugTracker.BusinessEntities.Entities.Project.Version
                         > obj = null;

            // The count covers every non-deleted row, not just this page, so the caller can work
            // out the number of pages: 23 rows with pageSize 10 give count 23 and three pages.
            count = Count();

            // pageIndex is zero-based: pageIndex 2 with pageSize 10 skips 20 rows and returns rows
            // 21 to 30 in VersionID order; ordering before Skip keeps page contents stable between
            // calls, and a page past the end yields an empty list.
            var result = (from models in db.Versions where models.IsDeleted == false orderby models.VersionID select models).Skip(pageIndex*pageSize).Take(pageSize);

            if (result != null)
            {
                obj = new List<BugTracker.BusinessEntities.Entities.Project.Version
                         >();

                foreach (var model in result) obj.Add(mapper.Map(model));
            }

            return obj;
        }

        /// <summary>
        /// Retrieve a specific page of records and sorts them
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortColumn"></param>
        /// <param name="sortDirection"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public IList<BugTracker.BusinessEntities.Entities.Project.Version
                         > PageSort(int pageIndex,
                                    int pageSize,
                                    string sortColumn,
                                    string sortDirection,
                                    out int count)
        {
            IList<BugTracker.BusinessEntities.Entities.Project.Version
                         > obj = null;

            count = Count();

            // The sort is a Dynamic LINQ string in which it names the current row: sortColumn
            // "Name" with sortDirection "desc" gives "it.Name desc"; count still covers all
            // non-deleted rows.
            var result = (from models in db.Versions where models.IsDeleted == false select models).OrderBy("it." + sortColumn + " " + sortDirection).Skip(pageIndex*pageSize).Take(pageSize);

            if (result != null)
            {
                obj = new List<BugTracker.BusinessEntities.Entities.Project.Version
                         >();

                foreach (var model in result) obj.Add(mapper.Map(model));
            }

            return obj;
        }

        /// <summary>
        /// Retrieve a specific page of records and sorts them
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortColumn"></param>
        /// <param name="sortDirection"></param>
        /// <param name="whereColumn"></param>
        /// <param name="whereClause"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public IList<BugTracker.BusinessEntities.Entities.Project.Version
                         > PageSortWhere(int pageIndex,
                                         int pageSize,
                                         string sortColumn,
                                         string sortDirection,
                                         string whereColumn,
                                         string whereClause,
                                         out int count)
        {
            IList<BugTracker.BusinessEntities.Entities.Project.Version
                         > obj = null;

            // The filter is a Dynamic LINQ string with the value bound as parameter @0:
            // whereColumn "Name" with whereClause "1.0" keeps rows whose Name equals "1.0"
            // exactly.
            var filtered = (from models in db.Versions
                            where models.IsDeleted == false
                            select models).Where("it." + whereColumn + " = @0", whereClause);
            // Counted after the filter but before paging, so count is the number of matching rows,
            // unlike Page and PageSort whose count ignores any filter.
            count = filtered.Count();

            // Sorting and paging are added to the filtered query, so the page is fetched in the
            // single query run by the foreach below.
            var result = filtered.OrderBy("it." + sortColumn + " " + sortDirection).Skip(pageIndex*pageSize).Take(pageSize);

            if (result != null)
            {
                obj = new List<BugTracker.BusinessEntities.Entities.Project.Version
                         >();

                foreach (var model in result) obj.Add(mapper.Map(model));
            }

            return obj;
        }

        /// <summary>
        /// Retrieve an individual record
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BugTracker.BusinessEntities.Entities.Project.Version
            LoadById(int id)
        {
            // Deleted rows count as absent, so the id of a soft-deleted Version returns null just
            // like an unknown id.
            var result = (from models in db.Versions
                          where models.VersionID == id &&
                                models.IsDeleted == false
                          select models).FirstOrDefault();

            return result != null ? mapper.Map(result) : null;
        }

        /// <summary>
        /// Retrieve an individual record
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public BugTracker.BusinessEntities.Entities.Project.Version
            LoadByGuid(Guid guid)
        {
            // RowGuid gives a second lookup key alongside VersionID; a deleted or unknown row
            // again yields null.
            var result = (from models in db.Versions
                          where models.RowGuid == guid &&
                                models.IsDeleted == false
                          select models).FirstOrDefault();

            return result != null ? mapper.Map(result) : null;
        }

        #endregion Read Methods

        #region Helper Methods

        /// <summary>
        /// Retrieves the count of total records
        /// </summary>
        /// <returns></returns>
        public int Count()
        {
            // Inactive rows are included because only IsDeleted is filtered; this is the total
            // that Page and PageSort report.
            return (from models in db.Versions
                          where models.IsDeleted == false
                          select models).Count();
        }

        /// <summary>
        /// Retrieves the count of total records
        /// </summary>
        /// <returns></returns>
        public int CountIncludeInactive()
        {
            return (from models in db.Versions
                          where models.IsDeleted == false
                          select models).Count();
        }

        /// <summary>
        /// Returns whether or not the record has changed by comparing the modified dates
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool HasChanged(int id)
        {
            // First throws InvalidOperationException when no non-deleted row has this id, whereas
            // LoadById returns null in that case.
            var result = (from models in db.Versions
                             where models.VersionID == id &&
                                   models.IsDeleted == false
                             select models.ModifiedOn).First();

            return result > DateTime.Now;
        }

        /// <summary>
        /// Returns whether or not the record has changed by comparing the modified dates
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public bool HasChanged(Guid guid)
        {
            // As with the id overload, First throws InvalidOperationException when no non-deleted
            // row has this RowGuid.
            var result = (from models in db.Versions
                             where models.RowGuid == guid &&
                                   models.IsDeleted == false
                             select models.ModifiedOn).First();

            return result > DateTime.Now;
        }

        #endregion Helper Methods

        #region Create Methods

        /// <summary>
        /// Adds the record to the database
        /// </summary>
        /// <param name="value"></param>
        public void InsertObject(
            BugTracker.BusinessEntities.Entities.Project.Version
                value)
        {
            // The mapper builds a new data row, AddObject queues it in the context and SaveChanges
            // writes it; no duplicate check is made here, as HasDuplicate is a separate call.
            db.Versions.AddObject(mapper.Map(value));
            db.SaveChanges();
        }

        #endregion Create Methods

        #region Update Methods

        /// <summary>
        /// Locates and sets to inactive its corresponding database record
        /// </summary>
        /// <param name="value"></param>
        public void MakeInactive(
            BugTracker.BusinessEntities.Entities.Project.Version
                value)
        {
            // Only the VersionID of the passed object is used for the lookup; a missing or already
            // deleted row makes the call do nothing.
            var result = (from models in db.Versions
                          where models.VersionID == value.VersionID &&
                                models.IsDeleted == false
                          select models).FirstOrDefault();

            if (result != null)
            {
                // Changing the tracked row is enough for the context to detect it; SaveChanges
                // sends the update.
                result.IsActive = false;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Locates and updates the record with the given parameter's values
        /// </summary>
        /// <param name="value"></param>
        public void UpdateObject(
            BugTracker.BusinessEntities.Entities.Project.Version
                value)
        {
            // Looks up by VersionID among non-deleted rows; when none matches, First throws
            // InvalidOperationException.
            var result = (from models in db.Versions
                          where models.VersionID == value.VersionID &&
                                models.IsDeleted == false
                          select models).First();

            if (result != null)
            {
                // The row stays tracked by the context, so whatever this mapper call changes on it
                // is written by SaveChanges as an update of the existing row rather than an
                // insert.
                mapper.Map(value, result);

                db.SaveChanges();
            }
        }

        #endregion Update Methods

        #region Delete Methods

        /// <summary>
        /// Locates and sets to IsDeleted its corresponding database record
        /// </summary>
        /// <param name="value"></param>
        public void DeleteObject(
            BugTracker.BusinessEntities.Entities.Project.Version
                value)
        {
            // Soft delete: the row is only flagged, and since every query filters IsDeleted it
            // disappears from all reads; a row already deleted is not found, so a second delete
            // does nothing.
            var result = (from models in db.Versions
                          where models.VersionID == value.VersionID &&
                                models.IsDeleted == false
                          select models).FirstOrDefault();

            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Locates and sets to IsDeleted its corresponding database record based on the value
        /// </summary>
        /// <param name="id"></param>
        public void DeleteObject(int id)
        {
            // Same soft delete keyed by id, for callers that hold no business object.
            var result = (from models in db.Versions
                          where models.VersionID == id &&
                                models.IsDeleted == false
                          select models).FirstOrDefault();

            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Locates and sets to IsDeleted its corresponding database record based on the unique identifier
        /// </summary>
        /// <param name="guid"></param>
        public void DeleteObject(Guid guid)
        {
            // Same soft delete keyed by RowGuid; an unknown or already deleted guid leaves the
            // database untouched.
            var result = (from models in db.Versions
                          where models.RowGuid == guid &&
                                models.IsDeleted == false
                          select models).FirstOrDefault();

            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

        #endregion Delete Methods

        #region Validation Methods

        /// <summary>
        /// Method check for existing duplicate entries
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool HasDuplicate(
            BugTracker.BusinessEntities.Entities.Project.Version
                value)
        {
            // Matches on Name only among non-deleted rows, inactive ones included; the record
            // being checked is not excluded, so calling this for a stored Version with its own
            // unchanged name returns true.
            var result = (from models in db.Versions
                          where models.Name == value.Name &&
                                models.IsDeleted == false
                          select models).FirstOrDefault();

            return result != null;
        }

        #endregion Validation Methods
    }
}
