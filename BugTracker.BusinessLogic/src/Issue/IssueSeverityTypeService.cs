/*
 * Reads and writes IssueSeverityType rows through the BugTrackerEntities context, and turns each
 * data-access row into a business entity with the injected mapper before returning it. Nearly
 * every query keeps only rows with IsActive true and IsDeleted false; LoadIncludeInactive and
 * CountIncludeInactive drop the IsActive test. Removal is soft: MakeInactive clears IsActive and
 * the DeleteObject overloads set IsDeleted, so rows stay in the table. Each write method finds or
 * builds the row, changes it and calls SaveChanges at once, so every call commits its own change
 * on the shared context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.DataAccess.Data;

using Entities = BugTracker.BusinessEntities.Entities;

namespace BugTracker.BusinessLogic.Issue {
    /// <summary>
    /// IssueSeverityTypes service class. Provides access to IssueSeverityType entities in the storage.
    /// </summary>
    public class IssueSeverityTypeService : IIssueSeverityTypeService, IDataService<Entities.Issue.IssueSeverityType> {

        #region Private Variables

		/// <summary>
		/// Context shared by all methods; every query and SaveChanges call goes through it.
		/// </summary>
		private BugTrackerEntities db = null;
		/// <summary>
		/// Converts between data-access rows and business entities in both directions.
		/// </summary>
		private IIssueSeverityTypeMapper mapper = null;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="IssueSeverityTypeService"/> class.
		/// </summary>
		/// <param name="db">Data context.</param>
		/// <param name="mapper">IssueSeverityType entity mapper.</param>
		public IssueSeverityTypeService(BugTrackerEntities db, IssueSeverityTypeMapper mapper) {
			// Both dependencies are checked up front, so a service that was built always has a
			// context and a mapper to use.
			if (db == null) throw new ArgumentNullException("db");
			if (mapper == null) throw new ArgumentNullException("mapper");

			this.db = db;
			this.mapper = mapper;
		}

		#endregion

		#region IIssueSeverityTypeService Members

		/// <summary>
		/// Loads a list of active records. Inactive records are specifically not included.
		/// </summary>
		public IList<Entities.Issue.IssueSeverityType> Load() {

			IList<Entities.Issue.IssueSeverityType> items = null;
			// The query runs when the foreach enumerates it, and each row is mapped as it arrives;
			// if no rows match, the caller gets an empty list.
			var data = (from models in db.IssueSeverityTypes
				where models.IsActive == true && models.IsDeleted == false
				select models);

			if (data != null) {
				items = new List<Entities.Issue.IssueSeverityType>();

				foreach (var item in data)
					items.Add(this.mapper.Map(item));
			}

			return items;

		}

		/// <summary>
		/// Load all records, those records with their IsActive property set to false included.
		/// </summary>
		public IList<Entities.Issue.IssueSeverityType> LoadIncludeInactive() {

			IList<Entities.Issue.IssueSeverityType> items = null;
			// Same as Load, but rows with IsActive false are returned too; only rows with
			// IsDeleted set are left out.
			var data = (from models in db.IssueSeverityTypes
						where models.IsDeleted == false
						select models);

			if (data != null) {
				items = new List<Entities.Issue.IssueSeverityType>();

				foreach (var item in data)
					items.Add(this.mapper.Map(item));
			}

			return items;


		}

		/// <summary>
		/// Returns a collection of entities, set by paging and ordering options.
		/// </summary>
		/// <param name="pageIndex">Index of page.</param>
		/// <param name="pageSize">Size of page.</param>
		/// <param name="count">Total count of items.</param>
		public IList<Entities.Issue.IssueSeverityType> Page(int pageIndex, int pageSize, out int count) {

			IList<Entities.Issue.IssueSeverityType> items = null;
			// The count is the total of active, non-deleted rows, not the size of the returned
			// page, so callers can work out how many pages there are.
			count = this.Count();
            
            // Pages are zero-based and ordered by key so that Skip is stable: with pageIndex 2 and
            // pageSize 10, rows 20 to 29 of the active set are returned. An index past the end
            // yields an empty list.
            var data = db.IssueSeverityTypes.Where(models => models.IsActive == true && models.IsDeleted == false).OrderBy(models => models.IssueSeverityTypeID).Skip(pageIndex * pageSize).Take(pageSize);
												
			if (data != null) {
				items = new List<Entities.Issue.IssueSeverityType>();

				foreach (var item in data)
					items.Add(this.mapper.Map(item));
			}

			return items;

		}

		/// <summary>
		/// Returns a collection of entities, set by paging and ordering options.
		/// </summary>
		/// <param name="pageIndex">Index of page.</param>
		/// <param name="pageSize">Size of page.</param>
		/// <param name="sortColumn">Column to set sort on.</param>
		/// <param name="sortDirection">Direction to sort - ASC | DESC.</param>
		/// <param name="count">Total count of items.</param>
		public IList<Entities.Issue.IssueSeverityType> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count) {

			IList<Entities.Issue.IssueSeverityType> items = null;
			count = this.Count();

            // The sort is given as text, for example sortColumn "Name" and sortDirection "DESC"
            // gives "it.Name DESC", and is parsed at run time; a column name the type does not
            // have fails only when the query runs.
            var data = db.IssueSeverityTypes.Where(models => models.IsActive == true && models.IsDeleted == false)
										.OrderBy("it." + sortColumn + " " + sortDirection)
										.Skip(pageIndex * pageSize).Take(pageSize);
												
			if (data != null) {
				items = new List<Entities.Issue.IssueSeverityType>();

				foreach (var item in data)
					items.Add(this.mapper.Map(item));
			}

			return items;

		}

		/// <summary>
		/// Returns a collection of entities, set by paging, filtering and ordering options.
		/// </summary>
		/// <param name="pageIndex">Index of page.</param>
		/// <param name="pageSize">Size of page.</param>
		/// <param name="sortColumn">Column to set sort on.</param>
		/// <param name="sortDirection">Direction to sort - ASC | DESC.</param>
		/// <param name="count">Total count of items.</param>
		public IList<Entities.Issue.IssueSeverityType> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count) {

			IList<Entities.Issue.IssueSeverityType> items = null;
			// The filter value is passed as the parameter @0 and compared for equality with the
			// named column.
			var filtered = db.IssueSeverityTypes.Where(models => models.IsActive == true && models.IsDeleted == false)
										.Where("it." + whereColumn + " = @0", whereClause);
			// Unlike Page and PageSort, the count here is taken after the filter, so it matches
			// the number of rows the filter can page through.
			count = filtered.Count();
            var data = filtered
										.OrderBy("it." + sortColumn + " " + sortDirection)
										.Skip(pageIndex * pageSize).Take(pageSize);
												
			if (data != null) {
				items = new List<Entities.Issue.IssueSeverityType>();

				foreach (var item in data)
					items.Add(this.mapper.Map(item));
			}

			return items;

		}

		/// <summary>
		/// Returns an entity by its Id.
		/// </summary>
		/// <param name="id">Id.</param>
		public Entities.Issue.IssueSeverityType LoadById(Int32 id) {
            // An id whose row exists but is inactive or deleted is treated as not found.
            var data = db.IssueSeverityTypes.Where(models => models.IssueSeverityTypeID == id && models.IsActive == true && models.IsDeleted == false)
										.FirstOrDefault();
			// Returns null instead of throwing when nothing matches.
			return data != null ? this.mapper.Map(data) : null;
		}

		/// <summary>
		/// Returns an entity by its Guid.
		/// </summary>
		/// <param name="guid">Guid.</param>
		public Entities.Issue.IssueSeverityType LoadByGuid(Guid guid) {
            var data = db.IssueSeverityTypes.Where(models => models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false)
										.FirstOrDefault();
			return data != null ? this.mapper.Map(data) : null;
		}

		/// <summary>
		/// Returns a total count of entities.
		/// </summary>
		public int Count() {
			// Counts in the database instead of loading rows.
			return (from models in db.IssueSeverityTypes
					where models.IsActive == true && models.IsDeleted == false
					select models).Count();
		}

		/// <summary>
		/// Returns a total count of entities.
		/// </summary>
		public int CountIncludeInactive() {
			// Includes inactive rows, so this can exceed Count by the number of deactivated but
			// not deleted rows.
			return (from models in db.IssueSeverityTypes
					where models.IsDeleted == false
					select models).Count();
		}

		/// <summary>
		/// Check for changes made to this record outside of this current instance and/or scope.
		/// </summary>
        /// <param name="id">A int value.</param>
		public bool HasChanged(int id) {
			return (from models in db.IssueSeverityTypes
				where models.IssueSeverityTypeID == id && models.IsActive == true && models.IsDeleted == false
				select models.ModifiedOn).First() > DateTime.Now;
		}

		/// <summary>
		/// Check for changes made to this record outside of this current instance and/or scope.
		/// </summary>
        /// <param name="guid">A Guid value.</param>
		public bool HasChanged(Guid guid) {
			return (from models in db.IssueSeverityTypes
				where models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false
				select models.ModifiedOn).First() > DateTime.Now;
		}

		/// <summary>
		/// Deactivate an entity - without actually deleting it.
		/// </summary>
        /// <param name="value">An IssueSeverityType instance.</param>
		public void MakeInactive(Entities.Issue.IssueSeverityType value) {
			// Only the key of the passed entity is used; a row that is already inactive or deleted
			// is not found, so the call does nothing.
			var data = (from models in db.IssueSeverityTypes
					where models.IssueSeverityTypeID == value.IssueSeverityTypeID && models.IsActive == true && models.IsDeleted == false
					select models).FirstOrDefault();
			if (data != null) {
				data.IsActive = false;
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Inserts a new IssueSeverityType object.
		/// </summary>
		/// <param name="value">A IssueSeverityType instance.</param>
		public void InsertObject(Entities.Issue.IssueSeverityType value) {
			// The new row is mapped with the entity's own IssueSeverityTypeID, RowGuid and dates,
			// and SaveChanges commits it at once.
			db.IssueSeverityTypes.AddObject(mapper.Map(value));
			db.SaveChanges();
		}

		/// <summary>
		/// Updates an existing IssueSeverityType object.
		/// </summary>
		/// <param name="value">A IssueSeverityType instance.</param>
		public void UpdateObject(Entities.Issue.IssueSeverityType value) {			
			// Only an active, non-deleted row can be updated, and the lookup uses First, so a
			// missing row throws InvalidOperationException.
			var data = (from models in db.IssueSeverityTypes
				where models.IssueSeverityTypeID == value.IssueSeverityTypeID && models.IsActive == true && models.IsDeleted == false
				select models).First();
			if (data != null) {
				// Copies every field except the key onto the tracked row, so the change tracker
				// sees the changes that SaveChanges writes.
				this.mapper.Map(value, data);
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Deletes the specified instance.
		/// </summary>
        /// <param name="value">An instance of a IssueSeverityType</param>
		public void DeleteObject(Entities.Issue.IssueSeverityType value) {
			// Soft delete: setting IsDeleted hides the row from every query in this service, but
			// the row stays stored.
			var data = (from models in db.IssueSeverityTypes
					where models.IssueSeverityTypeID == value.IssueSeverityTypeID && models.IsActive == true && models.IsDeleted == false
						select models).FirstOrDefault();
			if (data != null) {
				data.IsDeleted = true;
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Soft-deletes by key; an unknown, inactive or already deleted id is ignored without
		/// error.
		/// </summary>
		public void DeleteObject(Int32 id) {
			var data = (from models in db.IssueSeverityTypes
					where models.IssueSeverityTypeID == id && models.IsActive == true && models.IsDeleted == false
						select models).FirstOrDefault();
			if (data != null) {
				data.IsDeleted = true;
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Same soft delete, matched on RowGuid instead of the key.
		/// </summary>
		public void DeleteObject(Guid guid) {
			var data = (from models in db.IssueSeverityTypes
					where models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false
						select models).FirstOrDefault();
			if (data != null) {
				data.IsDeleted = true;
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Check to see if a duplicate exists, based on rules.
		/// </summary>
        /// <param name="value">An IssueSeverityType instance.</param>
		public bool HasDuplicate(Entities.Issue.IssueSeverityType value) {
			// A duplicate means another active, non-deleted row with the same Name; inactive rows
			// are not counted, and the passed entity's own row matches itself if it is already
			// stored.
			var item = db.IssueSeverityTypes.FirstOrDefault(models => models.Name == value.Name && models.IsActive == true && models.IsDeleted == false);
			return item != null;
		}

		public byte[] LoadImageById(Int32 id) {
            // Selects only the Image column, so the other columns are not loaded; returns null
            // when no active row has that id.
            return db.IssueSeverityTypes.Where(models => models.IssueSeverityTypeID == id && models.IsActive == true && models.IsDeleted == false).Select(models => models.Image)
										.FirstOrDefault();
		}

		#endregion

    }

}
