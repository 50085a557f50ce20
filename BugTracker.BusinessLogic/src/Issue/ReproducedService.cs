/*
 * Reads and writes Reproduced records through the BugTrackerEntities context, converting each
 * stored row to a business entity with the mapper on the way out and back to a row on the way in.
 * Deletion is soft: rows get IsDeleted set instead of being removed, and every query here filters
 * those rows out. Activity is a second flag: only Load hides inactive rows, while paging, counting
 * and lookups include them. Every write method calls SaveChanges at once, so each call commits its
 * own change.
 */
namespace BugTracker.BusinessLogic.Issue
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BugTracker.BusinessEntities.Entities.Issue;
    using BugTracker.Core.Infrastructure.Interfaces;
    using BugTracker.DataAccess.Data;
    using System.Linq.Dynamic.Core;
    using Reproduced = BugTracker.BusinessEntities.Entities.Issue.Reproduced;

    /// <summary>
    /// Both dependencies are required at construction and are shared by every method for the life
    /// of the instance.
    /// </summary>
    public class ReproducedService : IReproducedService, IDataService<Reproduced>
    {
        /// <summary>
        /// Bug Tracking Database object
        /// </summary>
        BugTrackerEntities db = null;

        /// <summary>
        ///  type mapper
        /// </summary>
        IReproducedMapper mapper = null;

        /// <summary>
        /// Takes the concrete ReproducedMapper but keeps it through the IReproducedMapper
        /// interface; either argument being null throws at once.
        /// </summary>
        public ReproducedService(BugTrackerEntities db, ReproducedMapper mapper)
        {
            if (db == null)
                throw new ArgumentNullException("db");
            if (mapper == null)
                throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }

        /// <summary>
        /// Get IList Reproduced
        /// </summary>
        /// <returns>IList of BusinessEntities Reproduced</returns>
        public IList<Reproduced> Load()
        {
            IList<Reproduced> entityList = null;
            // The query runs only when the foreach below enumerates it, mapping each row as it
            // arrives; no match yields an empty list.
            var dataList = from models in db.Reproduceds
                           where models.IsActive == true && models.IsDeleted == false
                           select models;

            if (dataList != null)
            {
                entityList = new List<Reproduced>();
                foreach (var data in dataList)
                    entityList.Add(mapper.Map(data));
            }
            return entityList;
        }

        /// <summary>
        /// Get IList Reproduced - include inactive
        /// </summary>
        /// <returns>IList of BusinessEntities Reproduced</returns>
        public IList<Reproduced> LoadIncludeInactive()
        {
            IList<Reproduced> entityList = null;
            // Same as Load but without the IsActive filter, so inactive rows that are not deleted
            // are returned too.
            var dataList = from models in db.Reproduceds
                           where models.IsDeleted == false
                           select models;

            if (dataList != null)
            {
                entityList = new List<Reproduced>();
                foreach (var data in dataList)
                    entityList.Add(mapper.Map(data));
            }
            return entityList;
        }

        public IList<Reproduced> Page(int pageIndex, int pageSize, out int count)
        {
            IList<Reproduced> entityList = null;
            // The total counts all non-deleted rows, inactive ones included, which matches the
            // filter used for the page itself.
            count = this.Count();
            // Ordering by ReproducedID gives Skip and Take a stable order; pageIndex is
            // zero-based, so pageIndex 2 with pageSize 10 skips 20 rows and returns rows 21 to 30.
            var dataList = db.Reproduceds
                        .Where(models => models.IsDeleted == false)
                        .OrderBy(models => models.ReproducedID)
                        .Skip(pageIndex * pageSize).Take(pageSize);

            if (dataList != null)
            {
                entityList = new List<Reproduced>();
                foreach (var data in dataList)
                    entityList.Add(mapper.Map(data));
            }
            return entityList;
        }

        public IList<Reproduced> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<Reproduced> entityList = null;
            count = this.Count();
            // The sort is a System.Linq.Dynamic.Core string where "it" is the current row;
            // sortColumn "Name" with sortDirection "desc" yields "it.Name desc".
            var dataList = db.Reproduceds
                        .Where(models => models.IsDeleted == false)
                        .OrderBy("it." + sortColumn + " " + sortDirection)
                        .Skip(pageIndex * pageSize).Take(pageSize);
            if (dataList != null)
            {
                entityList = new List<Reproduced>();
                foreach (var data in dataList)
                    entityList.Add(mapper.Map(data));
            }
            return entityList;
        }

        public IList<Reproduced> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<Reproduced> entityList = null;
            // whereClause is passed as the @0 parameter, not spliced into the string, so
            // whereColumn "Name" with whereClause "Always" yields "it.Name = @0" with @0 bound to
            // "Always".
            var filtered = db.Reproduceds
                        .Where(models => models.IsDeleted == false)
                        .Where("it." + whereColumn + " = @0", whereClause);
            // Counted after filtering but before paging, so count is the number of matching rows
            // and not the size of the returned page.
            count = filtered.Count();
            var dataList = filtered
                        .OrderBy("it." + sortColumn + " " + sortDirection)
                        .Skip(pageIndex * pageSize).Take(pageSize);

            if (dataList != null)
            {
                entityList = new List<Reproduced>();
                foreach (var data in dataList)
                    entityList.Add(mapper.Map(data));
            }
            return entityList;
        }

        /// <summary>
        /// Load Reproduced by ID
        /// </summary>
        /// <param name="id">Reproduced.Id</param>
        /// <returns>BusinessEntities Reproduced</returns>
        public Reproduced LoadById(int id)
        {
            // Returns null when the id is missing or soft-deleted; inactive rows are still found.
            var data = (from models in db.Reproduceds
                        where models.ReproducedID == id
                              && models.IsDeleted == false
                        select models).FirstOrDefault();
            return data != null ? mapper.Map(data) : null;
        }

        /// <summary>
        /// Load Reproduced by guid
        /// </summary>
        /// <param name="guid">Reproduced.RowGuid</param>
        /// <returns>BusinessEntities Reproduced</returns>
        public Reproduced LoadByGuid(Guid guid)
        {
            var data = (from models in db.Reproduceds
                        where models.RowGuid == guid
                              && models.IsDeleted == false
                        select models).FirstOrDefault();
            return data != null ? mapper.Map(data) : null;
        }

        /// <summary>
        /// Count of Reproduced
        /// </summary>
        /// <returns>number of records</returns>
        public int Count()
        {
            // Includes inactive rows, since only IsDeleted is tested.
            return (from models in db.Reproduceds
                    where models.IsDeleted == false
                    select models).Count();
        }

        /// <summary>
        /// Include inactive
        /// </summary>
        public int CountIncludeInactive()
        {
            return (from models in db.Reproduceds
                    where models.IsDeleted == false
                    select models).Count();
        }

        /// <summary>
        /// Determines whether the specified id has changed.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>boolean</returns>
        public bool HasChanged(int id)
        {
            // First throws when no non-deleted row has this id; otherwise the result is true only
            // when the stored ModifiedOn is later than the current local time.
            return (from models in db.Reproduceds
                    where models.ReproducedID == id
                          && models.IsDeleted == false
                    select models.ModifiedOn).First() > DateTime.Now;
        }

        /// <summary>
        /// Determines whether the specified guid has changed.
        /// </summary>
        /// <param name="guid">The RowGuid.</param>
        /// <returns>boolean</returns>
        public bool HasChanged(Guid guid)
        {
            // Same test as the id overload, keyed on RowGuid, with First throwing when no
            // non-deleted row matches.
            return (from models in db.Reproduceds
                    where models.RowGuid == guid
                          && models.IsDeleted == false
                    select models.ModifiedOn).First() > DateTime.Now;
        }

        /// <summary>
        /// Makes the object inactive.
        /// </summary>
        /// <param name="value">The value.</param>
        public void MakeInactive(Reproduced value)
        {
            // Only ReproducedID is read from value; a missing or deleted row makes the call a
            // no-op.
            var data = (from models in db.Reproduceds
                        where models.ReproducedID == value.ReproducedID
                              && models.IsDeleted == false
                        select models).FirstOrDefault();
            if (data != null)
            {
                // The row stays visible to LoadIncludeInactive, Page and Count, but Load no longer
                // returns it.
                data.IsActive = false;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Inserts the object.
        /// </summary>
        /// <param name="value">The value.</param>
        public void InsertObject(Reproduced value)
        {
            // This Map overload turns the business entity into a data row; AddObject queues it and
            // SaveChanges writes it.
            db.Reproduceds.AddObject(mapper.Map(value));
            db.SaveChanges();
        }

        /// <summary>
        /// Updates the object.
        /// </summary>
        /// <param name="value">The value.</param>
        public void UpdateObject(Reproduced value)
        {
            // First throws when no non-deleted row has this id, so a deleted or unknown record
            // makes the update fail with an exception.
            var data = (from models in db.Reproduceds
                        where models.ReproducedID == value.ReproducedID
                              && models.IsDeleted == false
                        select models).First();
            if (data != null)
            {
                // Copies the values from the business entity onto the tracked row, so SaveChanges
                // writes the new values to that row.
                mapper.Map(value, data);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes the object.
        /// </summary>
        /// <param name="value">The value.</param>
        public void DeleteObject(Reproduced value)
        {
            // Soft delete keyed on ReproducedID; deleting an already deleted or unknown record
            // does nothing.
            var data = (from models in db.Reproduceds
                        where models.ReproducedID == value.ReproducedID
                              && models.IsDeleted == false
                        select models).FirstOrDefault();
            if (data != null)
            {
                // Setting the flag instead of removing the row hides it from every query in this
                // class.
                data.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes the object.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public void DeleteObject(int id)
        {
            // Same soft delete keyed on the raw id.
            var data = (from models in db.Reproduceds
                        where models.ReproducedID == id
                              && models.IsDeleted == false
                        select models).FirstOrDefault();
            if (data != null)
            {
                data.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes the object.
        /// </summary>
        /// <param name="guid">The unique identifier.</param>
        public void DeleteObject(Guid guid)
        {
            // Same soft delete keyed on RowGuid.
            var data = (from models in db.Reproduceds
                        where models.RowGuid == guid
                              && models.IsDeleted == false
                        select models).FirstOrDefault();

            if (data != null)
            {
                data.IsDeleted = true;
                db.SaveChanges();
            }
        }



        /// <summary>
        /// Has a duplicate by name
        /// </summary>
        public bool HasDuplicate(Reproduced value)
        {
            // Compares Name against all non-deleted rows, inactive ones included, and does not
            // exclude value's own row, so checking a record that is already stored returns true.
            var data = (from models in db.Reproduceds
                        where models.Name == value.Name
                        && models.IsDeleted == false
                        select models).FirstOrDefault();
            return data != null;
        }
    }
}
