/*
 * Provides create, read, update, soft-delete and paging operations for issue status types over a
 * shared data context. Every query filters out rows whose IsDeleted flag is set. Rows are read as
 * data-layer entities and converted through the mapper before they are returned. Writes change a
 * tracked row or add a mapped one, then call SaveChanges at once. Sorted and filtered paging
 * builds Dynamic LINQ strings, so column names and the sort direction are checked against the
 * data-layer type before they are put into a query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;

using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.DataAccess.Data;
using IssueStatusType = BugTracker.BusinessEntities.Entities.Issue.IssueStatusType;

namespace BugTracker.BusinessLogic.Issue
{
    /// <summary>
    /// Performs all the CRUD service for the IssueStatusType object
    /// </summary>
    public class IssueStatusTypeService : IIssueStatusTypeService
    {
        #region Privates...
        /// <summary>
        /// The context shared by every method. Each write saves its own changes straight away, so
        /// no method leaves pending changes for a later call.
        /// </summary>
        private BugTrackerEntities db = null;
        /// <summary>
        /// Converts between data-layer rows and business entities in both directions.
        /// </summary>
        private IIssueStatusTypeMapper mapper = null;
        #endregion

        #region Constructor...
        /// <summary>
        /// Takes the concrete mapper type but stores it through its interface. Both arguments are
        /// checked for null, so later calls can use the fields without checks.
        /// </summary>
        public IssueStatusTypeService(BugTrackerEntities db, IssueStatusTypeMapper mapper )
        {
            if (db == null) throw new ArgumentNullException("db");
            if (mapper == null) throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }
        #endregion

        #region Business Logic...

        /// <summary>
        /// Returns a list of object
        /// </summary>
        public IList<IssueStatusType> Load()
        {
            IList<IssueStatusType> collection = null;

            // Only rows that are both active and not deleted are returned. If there are no such
            // rows, the result is an empty list.
            var models = from row in db.IssueStatusTypes
                         where row.IsActive == true && row.IsDeleted == false
                         select row;

            if (models != null)
            {
                collection = new List<IssueStatusType>();
                foreach (var item in models)
                {
                    collection.Add(mapper.Map(item));
                }
            }

            return collection;
        }


        /// <summary>
        /// Returns a list of object (will include inactive records)
        /// </summary>
        public IList<IssueStatusType> LoadIncludeInactive()
        {
            IList<IssueStatusType> collection = null;

            // Inactive rows are included here; only soft-deleted rows are left out.
            var models = from row in db.IssueStatusTypes
                         where row.IsDeleted == false
                         select row;

            if (models != null)
            {
                collection = new List<IssueStatusType>();
                foreach (var item in models)
                {
                    collection.Add(mapper.Map(item));
                }
            }

            return collection;
        }

        /// <summary>
        /// Pages the collection
        /// </summary>
        public IList<IssueStatusType> Page(int pageIndex, int pageSize, out int count)
        {
            IList<IssueStatusType> collection = null;
            // The count covers every non-deleted row, inactive ones included, not just the rows on
            // this page.
            count = Count();

            // pageIndex is zero-based. For example, pageIndex 2 with pageSize 10 skips 20 rows and
            // returns rows 21 to 30 by IssueStatusTypeID. The explicit order makes the same page
            // return the same rows each time.
            var models = (from row in db.IssueStatusTypes
                         where row.IsDeleted == false
                         orderby row.IssueStatusTypeID
                         select row).Skip((pageIndex * pageSize)).Take(pageSize);

            if (models != null)
            {
                collection = new List<IssueStatusType>();
                foreach (var item in models)
                {
                    collection.Add(mapper.Map(item));
                }
            }

            return collection;
        }

        /// <summary>
        /// Pages the collection
        /// </summary>
        public IList<IssueStatusType> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<IssueStatusType> collection = null;
            count = Count();

            // The column and direction are put into a Dynamic LINQ string, so they are checked
            // before the query is built. The count is already set by the time either check can
            // throw.
            EnsureColumn(sortColumn, "sortColumn");
            EnsureDirection(sortDirection);

            // "it" refers to the current row in Dynamic LINQ. For example, sortColumn "Name" and
            // sortDirection "desc" give "it.Name desc".
            var models = (from row in db.IssueStatusTypes
                         where row.IsDeleted == false
                         select row).OrderBy("it." + sortColumn + " " + sortDirection).Skip((pageIndex * pageSize)).Take(pageSize);

            if (models != null)
            {
                collection = new List<IssueStatusType>();
                foreach (var item in models)
                {
                    collection.Add(mapper.Map(item));
                }
            }

            return collection;
        }

        /// <summary>
        /// Pages the collection by a where clause
        /// </summary>
        public IList<IssueStatusType> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<IssueStatusType> collection = null;

            // Both column names are put into query strings, so both are checked.
            EnsureColumn(whereColumn, "whereColumn");
            EnsureColumn(sortColumn, "sortColumn");
            EnsureDirection(sortDirection);

            // The filter value is bound as the @0 parameter rather than put into the string. For
            // example, whereColumn "Name" gives "it.Name = @0".
            var filtered = (from row in db.IssueStatusTypes
                           where row.IsDeleted == false
                           select row)
                           .Where("it." + whereColumn + " = @0", whereClause);
            // Unlike PageSort, the count here is taken after the filter, so it matches the
            // filtered set being paged.
            count = filtered.Count();
            var models = filtered
                         .OrderBy("it." + sortColumn + " " + sortDirection)
                         .Skip((pageIndex * pageSize)).Take(pageSize);

            if (models != null)
            {
                collection = new List<IssueStatusType>();
                foreach (var item in models)
                {
                    collection.Add(mapper.Map(item));
                }
            }

            return collection;
        }

        
        /// <summary>
        /// Retrives an object with the same Id number
        /// </summary>
        public IssueStatusType LoadById(int id)
        {
            // Returns null when no non-deleted row has this id. Inactive rows are still returned.
            var item = db.IssueStatusTypes.Where(models => models.IssueStatusTypeID == id && models.IsDeleted == false).FirstOrDefault();
            return item != null ? mapper.Map(item) : null;
        }

        /// <summary>
        /// Retrives an object with the same Guid
        /// </summary>
        public IssueStatusType LoadByGuid(Guid guid)
        {
            // Same lookup as LoadById but keyed on RowGuid. Returns null when there is no match.
            var item = db.IssueStatusTypes.Where(models => models.RowGuid == guid && models.IsDeleted == false).FirstOrDefault();
            return item != null ? mapper.Map(item) : null;
        }

         /// <summary>
        /// Counts the objects in the collection.
        /// </summary>
        public int Count()
        {
            return db.IssueStatusTypes.Where(models => models.IsDeleted == false).Count();
        }

        /// <summary>
        /// Counts the objects in the collection.
        /// </summary>
        public int CountIncludeInactive()
        {
            return db.IssueStatusTypes.Where(models => models.IsDeleted == false).Count();
        }

        /// <summary>
        /// Determines whether the specified object has changed.
        /// </summary>
        public bool HasChanged(int id)
        {
            // First throws InvalidOperationException when no non-deleted row matches the id.
            return (db.IssueStatusTypes.Where(models => models.IssueStatusTypeID == id && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now);
        }


        /// <summary>
        /// Determines whether the specified object has changed.
        /// </summary>
        public bool HasChanged(Guid guid)
        {
            // Same as the id overload but keyed on RowGuid. It also throws when no row matches.
            return (db.IssueStatusTypes.Where(models => models.RowGuid == guid && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now);
        }


        /// <summary>
        /// Sets the object to inactive
        /// </summary>
        public void MakeInactive(IssueStatusType value)
        {
            // Only IsActive is cleared. The row still appears in LoadIncludeInactive, Page and the
            // counts. A missing or deleted row is silently ignored.
            var result = db.IssueStatusTypes.Where(models => models.IssueStatusTypeID == value.IssueStatusTypeID && models.IsDeleted == false).FirstOrDefault();

            if (result != null)
            {
                result.IsActive = false;
                db.SaveChanges();
            }
        }

        
        /// <summary>
        /// Inserts a new object
        /// </summary>
        public void InsertObject(IssueStatusType value)
        {
            // The business object is mapped to a new data row, then added and saved. HasDuplicate
            // is not consulted here.
            db.IssueStatusTypes.AddObject(mapper.Map(value));
            db.SaveChanges();
        }

        /// <summary>
        /// Updates the object
        /// </summary>
        public void UpdateObject(IssueStatusType value)
        {
            // First throws InvalidOperationException when no non-deleted row has the given id.
            var result = db.IssueStatusTypes.Where(models => models.IssueStatusTypeID == value.IssueStatusTypeID && models.IsDeleted == false).First();

            if (result != null)
            {
                // Copies the business values onto the tracked row, so SaveChanges writes them
                // back.
                mapper.Map(value, result);
                db.SaveChanges();
            }
        }

         /// <summary>
        /// Deletes the object
        /// </summary>
        public void DeleteObject(IssueStatusType value)
        {
            // A soft delete: the row is kept but flagged, and every query in this service then
            // skips it. A missing or already deleted row is ignored.
            var result = db.IssueStatusTypes.Where(models => models.IssueStatusTypeID == value.IssueStatusTypeID && models.IsDeleted == false).FirstOrDefault();

            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes the object with the same Id as the param
        /// </summary>
        public void DeleteObject(int id)
        {
            // The same soft delete, looked up by id.
            var result = db.IssueStatusTypes.Where(models => models.IssueStatusTypeID == id && models.IsDeleted == false).FirstOrDefault();

            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

          /// <summary>
        /// Deletes the object with the same Unqiue Number as the param
        /// </summary>
        public void DeleteObject(Guid guid)
        {
            // The same soft delete, looked up by RowGuid.
            var result = db.IssueStatusTypes.Where(models => models.RowGuid == guid && models.IsDeleted == false).FirstOrDefault();

            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Determines whether the specified object has duplicate.
        /// </summary>
        public bool HasDuplicate(IssueStatusType value)
        {
            // Any non-deleted row with the same Name counts, including inactive rows and the
            // record's own stored row.
            var result = db.IssueStatusTypes.Where(models => models.Name == value.Name && models.IsDeleted == false).FirstOrDefault();
            return result != null;
        }

        /// <summary>
        /// Returns null when no active, non-deleted row has this id.
        /// </summary>
        public byte[] LoadImageById(int id)
        {
            return (from row in db.IssueStatusTypes
                        where row.IssueStatusTypeID == id && row.IsActive == true && row.IsDeleted == false
                        select row.Image).FirstOrDefault();
        }

        /// <summary>
        /// Accepts a name only if it matches a public instance property of the data-layer
        /// IssueStatusType, ignoring case. For example, "name" passes because of Name, while an
        /// empty or unknown name throws ArgumentException.
        /// </summary>
        private static void EnsureColumn(string column, string paramName)
        {
            if (string.IsNullOrEmpty(column) ||
                typeof(BugTracker.DataAccess.Data.IssueStatusType).GetProperty(column, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) == null)
            {
                throw new ArgumentException("Unknown column.", paramName);
            }
        }

        /// <summary>
        /// A null or empty direction is allowed. Otherwise the trimmed value must be asc,
        /// ascending, desc or descending in any case. The untrimmed original is what gets put into
        /// the query.
        /// </summary>
        private static void EnsureDirection(string direction)
        {
            if (string.IsNullOrEmpty(direction)) return;

            string d = direction.Trim();
            if (!string.Equals(d, "asc", StringComparison.OrdinalIgnoreCase) &&
                !string.Equals(d, "ascending", StringComparison.OrdinalIgnoreCase) &&
                !string.Equals(d, "desc", StringComparison.OrdinalIgnoreCase) &&
                !string.Equals(d, "descending", StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Unknown sort direction.", "sortDirection");
            }
        }
              
        #endregion
    }
}
