/*
 * Serves issue priority types from the IssuePriorityTypes set of a BugTrackerEntities context,
 * mapping each data row to a business entity through the mapper before returning it. Every read
 * skips rows flagged IsDeleted, and Load and LoadImageById also skip rows that are not IsActive.
 * Writes find the tracked row, change it, and call SaveChanges at once; deactivating and deleting
 * only set flags, so no row is ever removed. Paging methods set the out count first and then apply
 * Skip/Take to an ordered query, where the sort and filter columns can be strings parsed at run
 * time by System.Linq.Dynamic.Core.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.DataAccess.Data;
using Entities = BugTracker.BusinessEntities.Entities;

namespace BugTracker.BusinessLogic.Issue
{
    /// <summary>
    /// Exposes the same operations through two interfaces, so callers holding either one share the
    /// context and mapper given at construction.
    /// </summary>
    public class IssuePriorityTypeService : IIssuePriorityTypeService, IDataService<Entities.Issue.IssuePriorityType>
    {
        /// <summary>
        /// Context shared by every method; each write calls SaveChanges on it, so changes the
        /// caller left pending on the same context are saved as well.
        /// </summary>
        private BugTrackerEntities db = null;
        /// <summary>
        /// Converts in both directions: data row to business entity on reads, and business entity
        /// to data row (or onto an existing row) on writes.
        /// </summary>
        private IIssuePriorityTypeMapper mapper = null;

        #region Constructors

        /// <summary>
        /// Takes the concrete mapper type but keeps it behind its interface; both arguments are
        /// required.
        /// </summary>
        public IssuePriorityTypeService(BugTrackerEntities db, IssuePriorityTypeMapper mapper)
        {
            // Failing here keeps every later method from having to check either field.
            if (db == null)
                throw new ArgumentNullException("db");

            if (mapper == null)
                throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }

        #endregion

        #region Methods

        #region Load

        /// <summary>
        /// Load all issue priority type records
        /// </summary>
        /// <returns>A list of issue priority type objects</returns>
        public IList<Entities.Issue.IssuePriorityType> Load()
        {
            // Stays null only if the query below is null; otherwise an empty table gives an empty
            // list, not null.
            IList<BugTracker.BusinessEntities.Entities.Issue.IssuePriorityType> list = null;

            // Deferred query that runs when the foreach enumerates it, in one database round trip,
            // and returns only rows that are both active and not deleted.
            var issuePriorityTypes = db.IssuePriorityTypes
                .Where(models => models.IsActive == true && models.IsDeleted == false);

            if (issuePriorityTypes != null)
            {
                list = new List<Entities.Issue.IssuePriorityType>();
                // Each row is mapped one at a time while the reader is still open, so the mapper
                // should not start other queries on the same context.
                foreach (var issuePriorityType in issuePriorityTypes)
                    list.Add(mapper.Map(issuePriorityType));
            }

            return list;
        }

        /// <summary>
        /// Load all issue priority type records and include records that are marked as inactive
        /// </summary>
        /// <returns>A list of issue priority type objects</returns>
        public IList<Entities.Issue.IssuePriorityType> LoadIncludeInactive()
        {
            IList<BugTracker.BusinessEntities.Entities.Issue.IssuePriorityType> list = null;

            // Same as Load but without the IsActive test, so deactivated rows are included while
            // deleted ones are still left out.
            var issuePriorityTypes = db.IssuePriorityTypes
                .Where(models => models.IsDeleted == false);

            if (issuePriorityTypes != null)
            {
                list = new List<Entities.Issue.IssuePriorityType>();
                foreach (var issuePriorityType in issuePriorityTypes)
                    list.Add(mapper.Map(issuePriorityType));
            }

            return list;
        }

        /// <summary>
        /// Load paged collection of issue priority type records
        /// </summary>
        /// <param name="pageIndex">index of page to return</param>
        /// <param name="pageSize">number of records to return in the collection</param>
        /// <param name="count">total number of records in the complete collection</param>
        /// <returns>The paged list of issue priority type objects</returns>
        public IList<Entities.Issue.IssuePriorityType> Page(int pageIndex, int pageSize, out int count)
        {
            IList<Entities.Issue.IssuePriorityType> list = null;

            // Counts every non-deleted row, active or not, which matches the filter of the page
            // query below.
            count = Count();

            // pageIndex is zero-based: with pageIndex 2 and pageSize 10, Skip(20) and Take(10)
            // return the 21st to 30th rows by ID. The OrderBy keeps page boundaries stable and
            // gives Skip the ordered input it needs.
            var issuePriorityTypes = db.IssuePriorityTypes
                .Where(models => models.IsDeleted == false)
                .OrderBy(models => models.IssuePriorityTypeID)
                .Skip(pageIndex * pageSize)
                .Take(pageSize);

            if (issuePriorityTypes != null)
            {
                list = new List<Entities.Issue.IssuePriorityType>();
                foreach (var issuePriorityType in issuePriorityTypes)
                    list.Add(mapper.Map(issuePriorityType));
            }

            return list;
        }

        /// <summary>
        /// Load paged collection of issue priority type records and sort them using the passed sort column
        /// </summary>
        /// <param name="pageIndex">index of page to return</param>
        /// <param name="pageSize">number of records to return in the collection</param>
        /// <param name="sortColumn">column to sort on</param>
        /// <param name="sortDirection">direction of sort ("Asc" or "Desc")</param>
        /// <param name="count">total number of records in the complete collection</param>
        /// <returns>The paged and sorted list of issue priority type objects</returns>
        public IList<Entities.Issue.IssuePriorityType> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<Entities.Issue.IssuePriorityType> list = null;

            count = Count();

            // The order is a string parsed at run time, where "it" is the current row; sortColumn
            // "Name" with sortDirection "Desc" gives "it.Name Desc". An unknown column name fails
            // when the query is parsed.
            var issuePriorityTypes = db.IssuePriorityTypes
                .Where(models => models.IsDeleted == false)
                .OrderBy("it." + sortColumn + " " + sortDirection)
                .Skip(pageIndex * pageSize)
                .Take(pageSize);

            if (issuePriorityTypes != null)
            {
                list = new List<Entities.Issue.IssuePriorityType>();
                foreach (var issuePriorityType in issuePriorityTypes)
                    list.Add(mapper.Map(issuePriorityType));
            }

            return list;
        }

        /// <summary>
        /// Load paged collection of issue priority type records and sort them using the passed sort column
        /// Filter the records using the where column and clause passed
        /// </summary>
        /// <param name="pageIndex">index of page to return</param>
        /// <param name="pageSize">number of records to return in the collection</param>
        /// <param name="sortColumn">column to sort on</param>
        /// <param name="sortDirection">direction of sort ("Asc" or "Desc")</param>
        /// <param name="whereColumn">column to where on</param>
        /// <param name="whereClause">clause to filter</param>
        /// <param name="count">total number of records in the complete collection</param>
        /// <returns>The paged and sorted list of issue priority type objects</returns>
        public IList<Entities.Issue.IssuePriorityType> PageSortWhere(int pageIndex, int pageSize,
            string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<Entities.Issue.IssuePriorityType> list = null;

            // whereClause is bound as parameter @0 and compared for equality with the named
            // column; whereColumn "Name" with whereClause "High" keeps only rows whose Name is
            // "High".
            var filtered = db.IssuePriorityTypes
                .Where(models => models.IsDeleted == false)
                .Where("it." + whereColumn + " = @0", whereClause);
            // Unlike Page and PageSort, the count here reflects the column filter, so it is the
            // total that callers should use for pagination.
            count = filtered.Count();

            // Builds on the filtered query, so the count and the page share one filter and the two
            // queries run separately against the database.
            var issuePriorityTypes = filtered
                .OrderBy("it." + sortColumn + " " + sortDirection)
                .Skip(pageIndex * pageSize)
                .Take(pageSize);

            if (issuePriorityTypes != null)
            {
                list = new List<Entities.Issue.IssuePriorityType>();
                foreach (var issuePriorityType in issuePriorityTypes)
                    list.Add(mapper.Map(issuePriorityType));
            }

            return list;
        }

        /// <summary>
        /// Load a record by ID
        /// </summary>
        /// <param name="id">record ID</param>
        /// <returns>Returns an issue priority type object</returns>
        public Entities.Issue.IssuePriorityType LoadById(int id)
        {
            // Returns null both when no row has this ID and when the matching row is soft-deleted;
            // inactive rows are still returned.
            var issuePriorityType = db.IssuePriorityTypes
                .Where(models => models.IssuePriorityTypeID == id && models.IsDeleted == false)
                .FirstOrDefault();

            return issuePriorityType != null ? mapper.Map(issuePriorityType) : null;
        }

        /// <summary>
        /// Load a record by Row GUID
        /// </summary>
        /// <param name="guid">record Row GUID</param>
        /// <returns>Returns an issue priority type object</returns>
        public Entities.Issue.IssuePriorityType LoadByGuid(Guid guid)
        {
            // Looks up by the RowGuid column instead of the integer key; otherwise it behaves like
            // LoadById.
            var issuePriorityType = db.IssuePriorityTypes
                .Where(models => models.RowGuid == guid && models.IsDeleted == false)
                .FirstOrDefault();

            return issuePriorityType != null ? mapper.Map(issuePriorityType) : null;
        }

        /// <summary>
        /// Count the number of records
        /// </summary>
        /// <returns>number of records</returns>
        public int Count()
        {
            // Inactive rows are counted; only soft-deleted rows are left out.
            return db.IssuePriorityTypes
                .Where(models => models.IsDeleted == false)
                .Count();
        }

        /// <summary>
        /// Count the number of records and included records that are marked as inactive
        /// </summary>
        /// <returns>number of records</returns>
        public int CountIncludeInactive()
        {
            // Applies the same filter as Count, so both methods return the same number.
            return db.IssuePriorityTypes
                .Where(models => models.IsDeleted == false)
                .Count();
        }

        /// <summary>
        /// Check to see if a record has changed since last being loaded
        /// </summary>
        /// <param name="id">Record ID</param>
        /// <returns>true or false</returns>
        public bool HasChanged(int id)
        {
            // First throws InvalidOperationException when no non-deleted row has this ID, so
            // callers must know the record exists.
            DateTime dateModified = db.IssuePriorityTypes
                .Where(models => models.IssuePriorityTypeID == id && models.IsDeleted == false)
                .Select(models => models.ModifiedOn)
                .First();

            // Compares the stored ModifiedOn with the server's local clock at call time, and
            // returns true only when the stored value is later.
            return dateModified > DateTime.Now;
        }

        /// <summary>
        /// Check to see if a record has changed since last being loaded
        /// </summary>
        /// <param name="guid">Record Row GUID</param>
        /// <returns>true or false</returns>
        public bool HasChanged(Guid guid)
        {
            // Guid overload; it reads ModifiedOn the same way and also throws when no non-deleted
            // row matches.
            DateTime dateModified = db.IssuePriorityTypes
                .Where(models => models.RowGuid == guid && models.IsDeleted == false)
                .Select(models => models.ModifiedOn)
                .First();

            return dateModified > DateTime.Now;
        }

        #endregion

        #region Save

        #region MakeInactive

        /// <summary>
        /// Matches on the ID alone and does nothing when the row is missing or deleted. A
        /// deactivated row disappears from Load and LoadImageById but still shows up in
        /// LoadIncludeInactive, the paging methods and Count.
        /// </summary>
        public void MakeInactive(Entities.Issue.IssuePriorityType value)
        {
            var issuePriorityType = db.IssuePriorityTypes
                .Where(models => models.IssuePriorityTypeID == value.IssuePriorityTypeID && models.IsDeleted == false)
                .FirstOrDefault();

            if (issuePriorityType != null)
            {
                issuePriorityType.IsActive = false;
                db.SaveChanges();
            }
        }
        #endregion

        #region InsertObject

        /// <summary>
        /// Does no duplicate check; callers that need unique names must call HasDuplicate first.
        /// The business entity is mapped to a new data row that the context then tracks.
        /// </summary>
        public void InsertObject(Entities.Issue.IssuePriorityType value)
        {
            db.IssuePriorityTypes.AddObject(mapper.Map(value));
            db.SaveChanges();
        }

        #endregion

        #region UpdateObject

        /// <summary>
        /// Because of First, a missing or soft-deleted ID throws InvalidOperationException instead
        /// of being skipped.
        /// </summary>
        public void UpdateObject(Entities.Issue.IssuePriorityType value)
        {
            var issuePriorityType = db.IssuePriorityTypes
                .Where(models => models.IssuePriorityTypeID == value.IssuePriorityTypeID && models.IsDeleted == false)
                .First();

            if (issuePriorityType != null)
            {
                // The two-argument Map copies values onto the tracked row, so SaveChanges sees
                // them as modifications and does not insert a new row.
                mapper.Map(value, issuePriorityType);
                db.SaveChanges();
            }
        }

        #endregion

        #region DeleteObject

        /// <summary>
        /// Soft delete: setting the IsDeleted flag hides the row from every query in this service,
        /// while the data stays in the table.
        /// </summary>
        public void DeleteObject(Entities.Issue.IssuePriorityType value)
        {
            var issuePriorityType = db.IssuePriorityTypes
                .Where(models => models.IssuePriorityTypeID == value.IssuePriorityTypeID && models.IsDeleted == false)
                .FirstOrDefault();

            if (issuePriorityType != null)
            {
                issuePriorityType.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// ID overload; deleting an ID that is already deleted or missing does nothing.
        /// </summary>
        public void DeleteObject(int id)
        {
            var issuePriorityType = db.IssuePriorityTypes
                .Where(models => models.IssuePriorityTypeID == id && models.IsDeleted == false)
                .FirstOrDefault();

            if (issuePriorityType != null)
            {
                issuePriorityType.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Guid overload; it has the same soft-delete behaviour, keyed on RowGuid.
        /// </summary>
        public void DeleteObject(Guid guid)
        {
            var issuePriorityType = db.IssuePriorityTypes
                .Where(models => models.RowGuid == guid && models.IsDeleted == false)
                .FirstOrDefault();

            if (issuePriorityType != null)
            {
                issuePriorityType.IsDeleted = true;
                db.SaveChanges();
            }
        }

        #endregion

        #region HasDuplicate

        /// <summary>
        /// Checks Name for equality against every non-deleted row, inactive ones included, and does
        /// not leave out the record's own ID, so an existing record checked against itself returns
        /// true.
        /// </summary>
        public bool HasDuplicate(Entities.Issue.IssuePriorityType value)
        {
            var issuePriorityType = db.IssuePriorityTypes
                .Where(models => models.Name == value.Name && models.IsDeleted == false)
                .FirstOrDefault();

            return issuePriorityType != null;
        }

        #endregion

        #region LoadImageById

        /// <summary>
        /// Load a record by ID
        /// </summary>
        /// <param name="id">record ID</param>
        /// <returns>Returns an issue priority type image as a byte array</returns>
        public byte[] LoadImageById(int id)
        {
            // Unlike LoadById, this also requires IsActive, so inactive, deleted or missing
            // records return null; only the Image column is fetched, not the whole row.
            return db.IssuePriorityTypes
                .Where(models => models.IssuePriorityTypeID == id && models.IsActive == true && models.IsDeleted == false)
                .Select(models => models.Image)
                .FirstOrDefault();
        }

        #endregion

        #endregion

        #endregion
    }
}
