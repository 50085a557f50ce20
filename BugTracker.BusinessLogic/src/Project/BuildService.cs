/*
 * Serves Build records through one shared database context, turning every row into the business
 * entity through the mapper before it leaves this class. Every read skips rows flagged IsDeleted,
 * and Load also skips inactive rows. Deleting only sets IsDeleted and MakeInactive only clears
 * IsActive, so no row is physically removed here. The paging methods take a total count first and
 * then fetch one ordered slice; the sorted and filtered variants build their ordering and filter
 * from strings through System.Linq.Dynamic.Core. Every write changes a tracked row or adds a new
 * one, then calls SaveChanges on the same context.
 */
namespace BugTracker.BusinessLogic.Project
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using BugTracker.Core.Infrastructure.Interfaces;
    using BugTracker.DataAccess.Data;
    using EntityModel = BugTracker.BusinessEntities.Entities.Project;
    using DataEntities = BugTracker.DataAccess.Data;
    using System.Linq.Dynamic.Core;
	
    /// <summary>
    /// A class which provides the main application services for Build.
    /// </summary>
    public class BuildService : IBuildService, IDataService<EntityModel.Build>
    {
        #region Local Variables

        /// <summary>
        /// The context used for every query and save; each write finds its row through this same
        /// context before SaveChanges, so the changes made to that tracked row are what get
        /// persisted.
        /// </summary>
        BugTrackerEntities db = null;
        /// <summary>
        /// Declared as the interface, though the constructor only accepts the concrete BuildMapper;
        /// it turns rows into entities on reads and entities into rows on inserts and updates.
        /// </summary>
        IBuildMapper mapper = null;

        #endregion Local Variables

        #region Public Methods

        /// <summary>
        /// Constructor method for BuildService class which allows for interface implementation.
        /// </summary>
        /// <param name="db">The instance of the BugTracker database entity object.</param>
        /// <param name="mapper">The interface of Build mapper methods.</param>
        public BuildService(BugTrackerEntities db, BuildMapper mapper)
        {
            // Both dependencies are checked up front, so a missing one fails at construction
            // rather than at the first query.
            if (db == null) throw new ArgumentNullException("db");
            if (mapper == null) throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }

        /// <summary>
        /// Retrieves all records from the Build poco and returns it as a list.
        /// </summary>
        /// <returns>The entire list of Build entities from table.</returns>
        public IList<EntityModel.Build> Load()
        {
            IList<EntityModel.Build> results = null;

            // The query is deferred and only runs against the database when the foreach enumerates
            // it; when no rows match, the loop adds nothing and an empty list is returned.
            IQueryable<DataEntities.Build> buildList = db.Builds.Where(models => models.IsActive == true && models.IsDeleted == false);

            if (buildList != null)
            {
                results = new List<EntityModel.Build>();

                foreach (DataEntities.Build build in buildList)
                {
                    results.Add(mapper.Map(build));
                }
            }

            return results;
        }

        /// <summary>
        /// Retrieves all records from the Build poco and returns it as a list.
        /// </summary>
        /// <returns>The entire list of Build entities from table.</returns>
        public IList<EntityModel.Build> LoadIncludeInactive()
        {
            IList<EntityModel.Build> results = null;

            // Same as Load except that inactive rows are kept; only soft-deleted rows are
            // excluded.
            IQueryable<DataEntities.Build> buildList = db.Builds.Where(models => models.IsDeleted == false);

            if (buildList != null)
            {
                results = new List<EntityModel.Build>();

                foreach (DataEntities.Build build in buildList)
                {
                    results.Add(mapper.Map(build));
                }
            }

            return results;
        }

        /// <summary>
        /// A paged retrieval and return as a list of indexed Build records.
        /// </summary>
        /// <param name="pageIndex">The index position for next selection.</param>
        /// <param name="pageSize">The amount of records to select.</param>
        /// <param name="count">The output number for retrieved records.</param>
        /// <returns>Returns a list of Build entities in page enumeration.</returns>
        public IList<EntityModel.Build> Page(Int32 pageIndex, Int32 pageSize, out Int32 count)
        {
            IList<EntityModel.Build> results = null;

            // count is the total of all non-deleted rows from Count, not the size of this page, so
            // callers can work out how many pages there are.
            count = Count();

            // pageIndex is zero-based: with pageIndex 2 and pageSize 10, Skip drops the first 20
            // rows in BuildID order and Take returns rows 21 to 30, or fewer on the last page.
            // Ordering by BuildID before skipping gives every call the same sequence, so pages
            // neither overlap nor miss rows.
            IQueryable<DataEntities.Build> buildList = db.Builds
                .Where(models => models.IsDeleted == false)
                .OrderBy(models => models.BuildID)
                .Skip(pageIndex * pageSize).Take(pageSize);

            if (buildList != null)
            {
                results = new List<EntityModel.Build>();

                foreach (DataEntities.Build build in buildList)
                {
                    results.Add(mapper.Map(build));
                }
            }

            return results;
        }

        /// <summary>
        /// A paged retrieval with sorting and return as a list of indexed Build records.
        /// </summary>
        /// <param name="pageIndex">The index position for next selection.</param>
        /// <param name="pageSize">The amount of records to select.</param>
        /// <param name="sortColumn">The sort column to organize the results by.</param>
        /// <param name="sortDirection">The direction to sort, as a String of ASC or DESC.</param>
        /// <param name="count">The output number for retrieved records.</param>
        /// <returns>Returns a list of Build entities in page enumeration with sorting.</returns>
        public IList<EntityModel.Build> PageSort(Int32 pageIndex, Int32 pageSize, 
            String sortColumn, String sortDirection, out Int32 count)
        {
            IList<EntityModel.Build> results = null;

            // As in Page, the count covers all non-deleted rows, whatever page is requested.
            count = Count();

            // The ordering is parsed at run time by System.Linq.Dynamic.Core, where it stands for
            // the current row. For example, sortColumn Name and sortDirection DESC give it.Name
            // DESC, so sortColumn must name a Build property and sortDirection must be ASC or
            // DESC, or parsing fails.
            IQueryable<DataEntities.Build> buildList = db.Builds.Where(models => models.IsDeleted == false)
                .OrderBy("it." + sortColumn + " " + sortDirection)
                .Skip(pageIndex * pageSize).Take(pageSize);

            if (buildList != null)
            {
                results = new List<EntityModel.Build>();

                foreach (DataEntities.Build build in buildList)
                {
                    results.Add(mapper.Map(build));
                }
            }

            return results;
        }

        /// <summary>
        /// A paged retrieval with filtering and sorting and return as a list of indexed Build records.
        /// </summary>
        /// <param name="pageIndex">The index position for next selection.</param>
        /// <param name="pageSize">The amount of records to select.</param>
        /// <param name="sortColumn">The sort column to organize the results by.</param>
        /// <param name="sortDirection">The direction to sort, as a String of ASC or DESC.</param>
        /// <param name="whereColumn">The filter column to reduce the result by.</param>
        /// <param name="whereClause">The filter value to select values upon.</param>
        /// <param name="count">The output number for retrieved records.</param>
        /// <returns>Returns a list of Build entities in page enumeration.</returns>
        public IList<EntityModel.Build> PageSortWhere(Int32 pageIndex, Int32 pageSize, 
            String sortColumn, String sortDirection, String whereColumn, String whereClause, out Int32 count)
        {
            IList<EntityModel.Build> results = null;

            // The filter binds whereClause as parameter @0, so whereColumn Name with whereClause
            // Beta compares it.Name against Beta as a bound value rather than as text spliced into
            // the expression.
            var filtered = db.Builds.Where(models => models.IsDeleted == false)
                .Where("it." + whereColumn + " = @0", whereClause);
            // Unlike Page and PageSort, count here is taken after the column filter, so it reports
            // only the matching rows; it runs as its own query before the page is fetched.
            count = filtered.Count();

            IQueryable<DataEntities.Build> buildList = filtered
                .OrderBy("it." + sortColumn + " " + sortDirection)
                .Skip(pageIndex * pageSize).Take(pageSize);

            if (buildList != null)
            {
                results = new List<EntityModel.Build>();

                foreach (DataEntities.Build build in buildList)
                {
                    results.Add(mapper.Map(build));
                }
            }

            return results;
        }

        /// <summary>
        /// Attempts to query Build per the ID supplied.
        /// </summary>
        /// <param name="id">ID to query the first matching entity for.</param>
        /// <returns>EntityModel matching the ID; otherwise, null.</returns>
        public EntityModel.Build LoadById(int id)
        {
            // Inactive rows are still returned; a deleted or unknown id gives null rather than an
            // exception.
            DataEntities.Build result = db.Builds.Where(models => models.BuildID == id 
                && models.IsDeleted == false).FirstOrDefault();

            return result != null ? mapper.Map(result) : null;
        }

        /// <summary>
        /// Attempts to query Build per the globally unique identifier supplied.
        /// </summary>
        /// <param name="guid">GUID to query the first matching entity for.</param>
        /// <returns>EntityModel matching the GUID; otherwise, null.</returns>
        public EntityModel.Build LoadByGuid(Guid guid)
        {
            // Looks up by RowGuid under the same rules as LoadById, so a deleted row is reported
            // as absent.
            DataEntities.Build result = db.Builds.Where(models => models.RowGuid == guid 
                && models.IsDeleted == false).FirstOrDefault();

            return result != null ? mapper.Map(result) : null;
        }

        /// <summary>
        /// Returns the record count for Build.
        /// </summary>
        /// <returns>Record count as an integer.</returns>
        public int Count()
        {
            // Counts every row not flagged deleted, inactive ones included.
            return db.Builds.Where(models => models.IsDeleted == false).Count();
        }

        /// <summary>
        /// Returns the record count for Build.
        /// </summary>
        /// <returns>Record count as an integer.</returns>
        public int CountIncludeInactive()
        {
            // Applies the same non-deleted filter as Count, so inactive rows are counted here as
            // well.
            return db.Builds.Where(models => models.IsDeleted == false).Count();
        }

        /// <summary>
        /// Attempts to locate an updated timestamp for Build instance.
        /// </summary>
        /// <param name="id">The id for the record in the datastore.</param>
        /// <returns>True if the entity has been updated; otherwise; false.</returns>
        public Boolean HasChanged(Int32 id)
        {
            DataEntities.Build result = null;
            DateTime currentModified = DateTime.Now;
            // now is captured before the query runs, and the result is true only when the stored
            // ModifiedOn is later than this moment.
            DateTime now = DateTime.Now;

            // The id must match a non-deleted row; otherwise FirstOrDefault returns null and
            // reading ModifiedOn throws a NullReferenceException.
            result = db.Builds.Where(models => models.BuildID == id 
                && models.IsDeleted == false)
                .FirstOrDefault();

            currentModified = result.ModifiedOn;

            return currentModified > now;
        }

        /// <summary>
        /// Attempts to locate an updated timestamp for Build instance.
        /// </summary>
        /// <param name="guid">The globally unique identifier for the record in the datastore.</param>
        /// <returns>True if the entity has been updated; otherwise; false.</returns>
        public Boolean HasChanged(Guid guid)
        {
            DataEntities.Build result = null;
            DateTime currentModified = DateTime.Now;
            DateTime now = DateTime.Now;

            // Same test as HasChanged by id, with the same requirement that the guid match a
            // non-deleted row, or the ModifiedOn read throws.
            result = db.Builds.Where(models => models.RowGuid == guid 
                && models.IsDeleted == false)
                .FirstOrDefault();

            currentModified = result.ModifiedOn;

            return currentModified > now;
        }

        /// <summary>
        /// Queries the Build record and makes the state inactive.
        /// </summary>
        /// <param name="value">An instance of the Build to make inactive.</param>
        public void MakeInactive(EntityModel.Build value)
        {
            // Only a row that is not deleted can be deactivated; with no match nothing changes and
            // SaveChanges is not called.
            DataEntities.Build result = db.Builds.Where(models => models.BuildID == value.BuildID 
                && models.IsDeleted == false)
                .FirstOrDefault();

            if (result != null)
            {
                // Changing the flag on the tracked row is enough for SaveChanges to write it back;
                // afterwards Load no longer returns the row, while LoadIncludeInactive and
                // LoadById still do.
                result.IsActive = false;

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Inserts a new Build record into the database.
        /// </summary>
        /// <param name="value">An instance of the Build class to insert into the database.</param>
        public void InsertObject(EntityModel.Build value)
        {
            // The one-argument mapper overload copies BuildID too, so the caller's key value goes
            // into the new row; AddObject only queues the insert and SaveChanges performs it.
            db.Builds.AddObject(mapper.Map(value));

            db.SaveChanges();
        }

        /// <summary>
        /// Updates the repective Build record based on key value parameters.
        /// </summary>
        /// <param name="value">The Build object to update.</param>
        public void UpdateObject(EntityModel.Build value)
        {
            // First, unlike the FirstOrDefault calls elsewhere in this class, throws
            // InvalidOperationException when no non-deleted row has this BuildID, so updating a
            // deleted or unknown build fails with an exception.
            DataEntities.Build result = db.Builds.Where(models => models.BuildID == value.BuildID 
                && models.IsDeleted == false)
                .First();

            if (result != null)
            {
                // Copies Name, both flags, RowGuid and both timestamps from the entity onto the
                // tracked row and leaves its BuildID as stored; ModifiedOn comes from the caller
                // and is not set here.
                mapper.Map(value, result);

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Marks an existing Build record as deleted.
        /// </summary>
        /// <param name="value">The Build object to delete.</param>
        public void DeleteObject(EntityModel.Build value)
        {
            // A soft delete: the row stays in the table with IsDeleted set, and every query in
            // this class then ignores it. Deleting an already-deleted or unknown build finds
            // nothing and does nothing.
            DataEntities.Build result = db.Builds.Where(models => models.BuildID == value.BuildID 
                && models.IsDeleted == false).FirstOrDefault();

            if (result != null)
            {
                result.IsDeleted = true;

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Marks an existing Build record as deleted.
        /// </summary>
        /// <param name="id">The primary id of the record to mark as deleted.</param>
        public void DeleteObject(Int32 id)
        {
            // Same soft delete, keyed by the primary id alone, for callers that have no loaded
            // entity.
            DataEntities.Build result = db.Builds.Where(models => models.BuildID == id 
                && models.IsDeleted == false).FirstOrDefault();

            if (result != null)
            {
                result.IsDeleted = true;
                
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Marks an existing Build record as deleted.
        /// </summary>
        /// <param name="guid">The globally unique identifier of the record to mark as deleted.</param>
        public void DeleteObject(Guid guid)
        {
            // Same soft delete, keyed by RowGuid.
            DataEntities.Build result = db.Builds.Where(models => models.RowGuid == guid 
                && models.IsDeleted == false).FirstOrDefault();

            if (result != null)
            {
                result.IsDeleted = true;

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Attempts to locate a duplicate name/value pair of Build class.
        /// </summary>
        /// <param name="value">The value Build instance to locate.</param>
        /// <returns>True if the record exists; otherwise; false.</returns>
        public bool HasDuplicate(EntityModel.Build value)
        {
            // Compares Name against every non-deleted row, inactive ones included, and does not
            // exclude value's own BuildID, so an existing build checked against itself reports a
            // duplicate.
            DataEntities.Build result = db.Builds.Where(models => 
                models.Name == value.Name 
                && models.IsDeleted == false)
                .FirstOrDefault();

            return result != null;
        }

        #endregion Public Methods
    }
}
