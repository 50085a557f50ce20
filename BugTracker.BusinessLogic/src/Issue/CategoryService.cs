/*
 * Reads and writes Category rows through a shared BugTrackerEntities context and converts each row
 * to or from the business Category with the injected mapper. Every query filters out rows whose
 * IsDeleted flag is set, so deletes here are soft and a deleted row disappears from every read.
 * Load, the paging methods and the lookups map results to business objects, while MakeInactive,
 * UpdateObject and the DeleteObject overloads change the tracked entity in place and then call
 * SaveChanges. Paging is zero-based and has a fixed order, a caller-chosen order, or a
 * caller-chosen order plus one equality filter.
 */
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.DataAccess.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using Category = BugTracker.BusinessEntities.Entities.Issue.Category;

namespace BugTracker.BusinessLogic.Issue
{
    /// <summary>
    /// This is business service layer
    /// perform business logic and reference to Data model
    /// and map model to business entity
    /// </summary>
    public class CategoryService : ICategoryService, IDataService<BugTracker.BusinessEntities.Entities.Issue.Category>
    {
        /// <summary>
        /// Shared by every method; changes made to entities loaded through it are written only when
        /// SaveChanges runs.
        /// </summary>
        BugTrackerEntities db = null;
        ICategoryMapper mapper = null;

        /// <summary>
        /// Takes the concrete CategoryMapper but keeps it through the ICategoryMapper interface;
        /// either argument being null throws ArgumentNullException before any field is set.
        /// </summary>
        public CategoryService(BugTrackerEntities db, CategoryMapper mapper)
        {
            if (db == null) throw new ArgumentNullException("db");
            if (mapper == null) throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }

        /// <summary>
        /// Loads all active records.
        /// </summary>
        /// <returns></returns>
        public IList<Category> Load()
        {
            IList<Category> modelList = null;
            // Only rows that are both active and not deleted are returned; LoadIncludeInactive
            // drops the IsActive test.
            var itemList = db.Categories.Where(models => models.IsActive == true && models.IsDeleted == false);
            if (itemList != null)
            {
                // The query runs when the foreach enumerates it, so an empty table yields an empty
                // list rather than null.
                modelList = new List<Category>();

                foreach (var item in itemList)
                {
                    modelList.Add(mapper.Map(item));
                }
            }

            return modelList;
        }

        /// <summary>
        /// Loads all records including inactive.
        /// </summary>
        /// <returns></returns>
        public IList<Category> LoadIncludeInactive()
        {
            IList<Category> modelList = null;
            var itemList = db.Categories.Where(models => models.IsDeleted == false);
            if (itemList != null)
            {
                modelList = new List<Category>();

                foreach (var item in itemList)
                {
                    modelList.Add(mapper.Map(item));
                }
            }

            return modelList;
        }

        public IList<Category> Page(int pageIndex, int pageSize, out int count)
        {
            IList<Category> modelList = null;
            // The total counts every non-deleted row, active or not, and ignores the paging.
            count = Count();

            // Ordering by CategoryID gives Skip a stable order; with pageIndex 2 and pageSize 10
            // it skips 20 rows and returns rows 21 to 30.
            var itemList = db.Categories.Where(models => models.IsDeleted == false).OrderBy(models => models.CategoryID).Skip(pageIndex * pageSize).Take(pageSize);
            if (itemList != null)
            {
                modelList = new List<Category>();

                foreach (var item in itemList)
                {
                    modelList.Add(mapper.Map(item));
                }
            }

            return modelList;
        }

        public IList<Category> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<Category> modelList = null;

            // Builds a Dynamic LINQ ordering string where "it" is the current row, so sortColumn
            // "Name" and sortDirection "desc" give "it.Name desc".
            string sortCondition = "it." + sortColumn + " " + sortDirection;
            count = Count();

            var itemList = db.Categories.Where(models => models.IsDeleted == false).OrderBy(sortCondition).Skip(pageIndex * pageSize).Take(pageSize);
            if (itemList != null)
            {
                modelList = new List<Category>();

                foreach (var item in itemList)
                {
                    modelList.Add(mapper.Map(item));
                }
            }

            return modelList;
        }

        /// <summary>
        /// Unlike Page and PageSort, the count returned here is taken after the extra filter, so it
        /// matches the rows that can be paged through.
        /// </summary>
        public IList<Category> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<Category> modelList = null;

            // Only the column name is spliced into the text; the compared value is passed
            // separately as parameter @0.
            string whereCondition = "it." + whereColumn + " = @0";
            string sortCondition = "it." + sortColumn + " " + sortDirection;
            var filtered = db.Categories.Where(models => models.IsDeleted == false).Where(whereCondition, whereClause);
            // Counting the filtered query before ordering and paging gives the full number of
            // matches, not just one page.
            count = filtered.Count();

            var itemList = filtered.OrderBy(sortCondition).Skip(pageIndex * pageSize).Take(pageSize);
            if (itemList != null)
            {
                modelList = new List<Category>();

                foreach (var item in itemList)
                {
                    modelList.Add(mapper.Map(item));
                }
            }

            return modelList;
        }

        /// <summary>
        /// Loads by identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public Category LoadById(int id)
        {
            // A missing or soft-deleted id gives null instead of throwing.
            var item = db.Categories.Where(models => models.CategoryID == id && models.IsDeleted == false).FirstOrDefault();
            return item != null ? mapper.Map(item) : null;
        }

        /// <summary>
        /// Loads by GUID.
        /// </summary>
        /// <param name="guid">The unique GUID.</param>
        /// <returns></returns>
        public Category LoadByGuid(Guid guid)
        {
            var item = db.Categories.Where(models => models.RowGuid == guid && models.IsDeleted == false).FirstOrDefault();
            return item != null ? mapper.Map(item) : null;
        }

        /// <summary>
        /// Counts this instance.
        /// </summary>
        /// <returns></returns>
        public int Count()
        {
            return db.Categories.Where(models => models.IsDeleted == false).Count();
        }

        /// <summary>
        /// Counts all records including inactive.
        /// </summary>
        /// <returns></returns>
        public int CountIncludeInactive()
        {
            // Counts every non-deleted row regardless of IsActive, the same set that
            // LoadIncludeInactive returns.
            return db.Categories.Where(models => models.IsDeleted == false).Count();
        }

        /// <summary>
        /// Determines if the database has changed by comparing the
        /// ModifiedOn properties.
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public bool HasChanged(int id)
        {
            // First throws InvalidOperationException when no non-deleted row has this id.
            return db.Categories.Where(models => models.CategoryID == id && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now;
        }

        /// <summary>
        /// Determines if the database has changed by comparing the
        /// ModifiedOn properties.
        /// </summary>
        /// <param name="guid">row guid</param>
        /// <returns></returns>
        public bool HasChanged(Guid guid)
        {
            return db.Categories.Where(models => models.RowGuid == guid && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now;
        }

        /// <summary>
        /// Makes the entity inactive.
        /// </summary>
        /// <param name="value">The value.</param>
        public void MakeInactive(Category value)
        {
            // Only the CategoryID of the argument is used; a row that is missing or already
            // deleted is left alone and nothing is saved.
            var item = db.Categories.Where(models => models.CategoryID == value.CategoryID && models.IsDeleted == false).FirstOrDefault();
            if (item != null)
            {
                // The row stays in Count, LoadIncludeInactive and the paging results; only Load
                // stops returning it.
                item.IsActive = false;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Inserts the specified entity.
        /// </summary>
        /// <param name="value">The value.</param>
        public void InsertObject(Category value)
        {
            // The business object is mapped to a new data entity and added, and SaveChanges writes
            // it at once.
            db.Categories.AddObject(mapper.Map(value));
            db.SaveChanges();
        }

        /// <summary>
        /// Updates the specified entity.
        /// </summary>
        /// <param name="value">The value.</param>
        public void UpdateObject(Category value)
        {
            // First throws InvalidOperationException when no non-deleted row has this CategoryID.
            var item = db.Categories.Where(models => models.CategoryID == value.CategoryID && models.IsDeleted == false).First();
            if (item != null)
            {
                // Copies the incoming values onto the tracked entity so that SaveChanges sends
                // them as an update to the existing row.
                mapper.Map(value, item);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes the element - marks the record as deleted
        /// The entity isn't physically deleted.
        /// </summary>
        /// <param name="value">The value.</param>
        public void DeleteObject(Category value)
        {
            var item = db.Categories.Where(models => models.CategoryID == value.CategoryID && models.IsDeleted == false).FirstOrDefault();
            if (item != null)
            {
                // Setting the flag hides the row from every query in this service, so calling this
                // again for the same row finds nothing and does not save.
                item.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes the category - marks the record as deleted
        /// The entity isn't physically deleted.
        /// </summary>
        /// <param name="id">identifier.</param>
        public void DeleteObject(int id)
        {
            var item = db.Categories.Where(models => models.CategoryID == id && models.IsDeleted == false).FirstOrDefault();
            if (item != null)
            {
                item.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes the category - marks the row as deleted.
        /// The entity isn't physically deleted.
        /// </summary>
        /// <param name="guid">unique identifier.</param>
        public void DeleteObject(Guid guid)
        {
            var item = db.Categories.Where(models => models.RowGuid == guid && models.IsDeleted == false).FirstOrDefault();
            if (item != null)
            {
                item.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Determines if the Name is already in use.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public bool HasDuplicate(Category value)
        {
            // Matches the exact Name among all non-deleted rows, active or not, and does not
            // exclude the row with the same CategoryID, so checking an existing category against
            // its own stored name returns true.
            var item = db.Categories.Where(models => models.Name == value.Name && models.IsDeleted == false).FirstOrDefault();
            return item != null;
        }
    }
}
