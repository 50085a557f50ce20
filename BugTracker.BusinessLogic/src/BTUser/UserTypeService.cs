/*
 * Reads and writes user types through the BugTrackerEntities context, using the mapper to turn
 * each data row into a business UserType and back. Every query leaves out rows whose IsDeleted
 * flag is set, so deletion is only a flag and a deleted row disappears from all reads, counts and
 * later updates. Inactive rows stay visible everywhere except LoadImageById. The paging methods
 * take a zero-based page index, report a total through count, and build dynamic sort and filter
 * expressions from column names passed as strings. Each write loads the tracked entity, changes it
 * and calls SaveChanges at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.DataAccess.Data;
using System.Linq.Dynamic.Core;
using UserType = BugTracker.BusinessEntities.Entities.BTUser.UserType;

namespace BugTracker.BusinessLogic.BTUser
{
    /// <summary>
    /// UserType Service
    /// </summary>
    public class UserTypeService : IUserTypeService
    {
        /// <summary>
        /// Context shared by every query and write here; entities it returns are tracked, so
        /// changing them and calling its SaveChanges updates the stored rows.
        /// </summary>
        private BugTrackerEntities db = null;
        /// <summary>
        /// Held through the interface although the constructor requires the concrete
        /// UserTypeMapper; it supplies Map in both directions plus the overload that copies onto an
        /// existing entity.
        /// </summary>
        private IUserTypeMapper mapper = null;

        /// <summary>
        /// Constructor with DataContext injected
        /// </summary>
        /// <param name="db">The DataContext.</param>
        /// <param name="mapper">The mapper.</param>
        /// <exception cref="System.ArgumentNullException">db</exception>
        public UserTypeService(BugTrackerEntities db, UserTypeMapper mapper)
        {
            // Both checks run before anything is stored, so every method can use db and mapper
            // without checking them again.
            if (db == null)
                throw new ArgumentNullException("db");
            if (mapper == null)
                throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }

        /// <summary>
        /// Loads all UserType.
        /// </summary>
        /// <returns>UserType list</returns>
        public IList<UserType> Load()
        {
            IList<UserType> list = null;

            // Only IsDeleted is filtered, so rows with IsActive false are included.
            var query = (from models in db.UserTypes
                         where models.IsDeleted == false
                         select models);

            if (query != null)
            {
                list = new List<UserType>();
                // Enumerating the query runs it against the store; an empty table gives an empty
                // list rather than null.
                foreach (var model in query)
                    list.Add(mapper.Map(model));
            }

            return list;
        }

        /// <summary>
        /// Returns the same rows as Load, which already keeps inactive records because it filters
        /// on IsDeleted alone.
        /// </summary>
        public IList<UserType> LoadIncludeInactive()
        {
            return Load();
        }

        /// <summary>
        /// Gets a page of values.
        /// </summary>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="count">The count.</param>
        /// <returns>UserType list</returns>
        public IList<UserType> Page(int pageIndex, int pageSize, out int count)
        {
            IList<UserType> list = null;

            // count is the total of all non-deleted rows, taken by a separate query before the
            // page is read, so it does not depend on pageIndex or pageSize.
            count = this.Count();

            // Ordering by UserTypeID gives Skip a fixed order. pageIndex is zero-based: pageIndex
            // 2 with pageSize 10 skips 20 rows and returns rows 21 to 30. A page past the end
            // returns an empty list.
            var query = (from models in db.UserTypes
                         where models.IsDeleted == false
                         orderby models.UserTypeID
                         select models).Skip(pageIndex * pageSize).Take(pageSize);

            if (query != null)
            {
                list = new List<UserType>();
                foreach (var model in query)
                    list.Add(mapper.Map(model));
            }

            return list;
        }

        /// <summary>
        /// Gets a page of values.
        /// </summary>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortColumn">String represntation of the column name to sort on</param>
        /// <param name="sortDirection">ASC or DESC</param>
        /// <param name="count">The count.</param>
        /// <returns>UserType list</returns>
        public IList<UserType> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<UserType> list = null;

            // count ignores paging and sorting and covers every non-deleted row.
            count = this.Count();

            // The sort is a Dynamic LINQ string in which it stands for the current row, so
            // sortColumn Name with sortDirection DESC gives it.Name DESC; sortColumn must name a
            // property of the data entity.
            var query = (from models in db.UserTypes
                         where models.IsDeleted == false
                         select models).OrderBy("it." + sortColumn + " " + sortDirection).Skip(pageIndex * pageSize).Take(pageSize);

            if (query != null)
            {
                list = new List<UserType>();
                foreach (var model in query)
                    list.Add(mapper.Map(model));
            }

            return list;
        }

        /// <summary>
        /// Gets a page of values.
        /// </summary>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortColumn">String represntation of the column name to sort on</param>
        /// <param name="sortDirection">ASC or DESC</param>
        /// <param name="whereColumn">String represntation of the column name</param>
        /// <param name="whereClause">Value of the column</param>
        /// <param name="count">The count.</param>
        /// <returns>UserType list</returns>
        public IList<UserType> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<UserType> list = null;

            // whereColumn is spliced into the expression while whereClause is passed as parameter
            // @0. For example, whereColumn Name with whereClause Admin gives it.Name = @0 bound to
            // Admin, which keeps only exact matches.
            var filtered = (from models in db.UserTypes
                            where models.IsDeleted == false
                            select models).Where("it." + whereColumn + " = @0", whereClause);
            // Unlike Page and PageSort, count here comes from the filtered set, so it reports
            // matching rows rather than all rows.
            count = filtered.Count();

            // Reuses the filtered query for sorting and paging, so the filter runs again in the
            // store with an offset of pageIndex * pageSize.
            var query = filtered.OrderBy("it." + sortColumn + " " + sortDirection).Skip(pageIndex * pageSize).Take(pageSize);

            if (query != null)
            {
                list = new List<UserType>();
                foreach (var model in query)
                    list.Add(mapper.Map(model));
            }

            return list;
        }


        /// <summary>
        /// Loads a UserType by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>UserType</returns>
        public UserType LoadById(int id)
        {
            // Returns null both when no row has this id and when the row is soft-deleted; an
            // inactive row is still returned.
            var model = (from models in db.UserTypes
                         where models.UserTypeID == id
                         && models.IsDeleted == false
                         select models).FirstOrDefault();

            return model != null ? mapper.Map(model) : null;
        }

        /// <summary>
        /// Loads a UserType by guid.
        /// </summary>
        /// <param name="guid">The guid.</param>
        /// <returns>UserType</returns>
        public UserType LoadByGuid(Guid guid)
        {
            // Follows the same rule as LoadById, keyed on RowGuid instead of the numeric id.
            var model = (from models in db.UserTypes
                         where models.RowGuid == guid
                         && models.IsDeleted == false
                         select models).FirstOrDefault();

            return model != null ? mapper.Map(model) : null;
        }


        /// <summary>
        /// Counts the records.
        /// </summary>
        /// <returns>Count</returns>
        public int Count()
        {
            // Inactive rows are counted too, since only IsDeleted is filtered; Page and PageSort
            // report this value.
            return (from models in db.UserTypes
                    where models.IsDeleted == false
                    select models).Count();
        }

        /// <summary>
        /// Gives the same number as Count.
        /// </summary>
        public int CountIncludeInactive()
        {
            return Count();
        }


        /// <summary>
        /// Checks if a record has been updated.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>Bool</returns>
        public bool HasChanged(int id)
        {
            // True only when the stored ModifiedOn is later than the current local time; First
            // throws InvalidOperationException when no non-deleted row has this id.
            return (from models in db.UserTypes
                    where models.UserTypeID == id
                    && models.IsDeleted == false
                    select models.ModifiedOn).First() > DateTime.Now;
        }

        /// <summary>
        /// Checks if a record has been updated.
        /// </summary>
        /// <param name="guid">The guid.</param>
        /// <returns>Bool</returns>
        public bool HasChanged(Guid guid)
        {
            // Same comparison as the id overload, keyed on RowGuid, and it also throws when
            // nothing matches.
            return (from models in db.UserTypes
                    where models.RowGuid == guid
                    && models.IsDeleted == false
                    select models.ModifiedOn).First() > DateTime.Now;
        }


        /// <summary>
        /// Make a record inactive.
        /// </summary>
        /// <param name="value">The value.</param>
        public void MakeInactive(UserType value)
        {
            // Only a non-deleted row can be deactivated; a missing or deleted id leaves the store
            // untouched and raises no error.
            BugTracker.DataAccess.Data.UserType userType = (from models in db.UserTypes
                             where models.UserTypeID == value.UserTypeID
                             && models.IsDeleted == false
                             select models).FirstOrDefault();

            if (userType != null)
            {
                // Clearing IsActive keeps the row visible to Load, LoadById and Count; only
                // LoadImageById stops returning it.
                userType.IsActive = false;

                // Save Changes
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Inserts a UserType.
        /// </summary>
        /// <param name="value">The value.</param>
        public void InsertObject(UserType value)
        {
            // The mapper builds a new data entity from value, so the saved row takes every field
            // that value carries. No duplicate check runs here, because HasDuplicate is a separate
            // call.
            db.UserTypes.AddObject(mapper.Map(value));

            // Save Changes
            db.SaveChanges();
        }

        /// <summary>
        /// Updates a UserType.
        /// </summary>
        /// <param name="value">The value.</param>
        public void UpdateObject(UserType value)
        {
            // First throws when the id is missing or soft-deleted, so updating a deleted record
            // fails instead of being ignored as in MakeInactive.
            BugTracker.DataAccess.Data.UserType userType = (from models in db.UserTypes
                             where models.UserTypeID == value.UserTypeID
                             && models.IsDeleted == false
                             select models).First();

            if (userType != null)
            {
                // Copies the fields of value onto the tracked entity, so SaveChanges writes them
                // to the existing row.
                mapper.Map(value, userType);

                // Save Changes
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes a UserType.
        /// </summary>
        /// <param name="value">The value.</param>
        public void DeleteObject(UserType value)
        {
            // Soft delete: the row stays in the table with IsDeleted set, and every query here
            // skips it from then on. An unknown or already deleted id is ignored.
            BugTracker.DataAccess.Data.UserType userType = (from models in db.UserTypes
                             where models.UserTypeID == value.UserTypeID
                             && models.IsDeleted == false
                             select models).FirstOrDefault();

            if (userType != null)
            {
                userType.IsDeleted = true;

                // Save Changes
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes a UserType.
        /// </summary>
        /// <param name="id">The id.</param>
        public void DeleteObject(int id)
        {
            // Same soft delete, keyed on the id alone so no loaded UserType is needed.
            BugTracker.DataAccess.Data.UserType userType = (from models in db.UserTypes
                             where models.UserTypeID == id
                             && models.IsDeleted == false
                             select models).FirstOrDefault();

            if (userType != null)
            {
                userType.IsDeleted = true;

                // Save Changes
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Deletes a UserType.
        /// </summary>
        /// <param name="guid">The guid.</param>
        public void DeleteObject(Guid guid)
        {
            // Same soft delete, keyed on RowGuid.
            BugTracker.DataAccess.Data.UserType userType = (from models in db.UserTypes
                             where models.RowGuid == guid
                             && models.IsDeleted == false
                             select models).FirstOrDefault();

            if (userType != null)
            {
                userType.IsDeleted = true;

                // Save Changes
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Determines whether a record is a duplicate
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        ///   <c>true</c> if the specified value has duplicate; otherwise, <c>false</c>.
        /// </returns>
        public bool HasDuplicate(UserType value)
        {
            // Matches on Name alone among non-deleted rows, inactive ones included. The record's
            // own row matches as well, so a UserType already saved under that name returns true.
            var userType = (from models in db.UserTypes
                         where models.Name == value.Name && models.IsDeleted == false
                         select models).FirstOrDefault();

            return userType != null;
        }

        /// <summary>
        /// Loads an image by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>Byte</returns>
        public byte[] LoadImageById(int id)
        {
            // Unlike LoadById, this also requires IsActive, so an inactive row, a deleted row or
            // an unknown id gives null.
            return (from models in db.UserTypes
                         where models.UserTypeID == id
                         && models.IsActive == true
                         && models.IsDeleted == false
                         select models.Image).FirstOrDefault();
        }
    }
}
