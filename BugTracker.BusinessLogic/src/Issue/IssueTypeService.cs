/*
 * Reads and writes issue types through one shared entity context, handing callers business
 * entities that the mapper builds from each fetched row. Deletion is soft: rows are flagged
 * IsDeleted and stay in the table, and every query filters them out. IsActive narrows results only
 * in Load and LoadImageById. Paging methods fill an out count alongside one page of results, and
 * the sort and filter variants take column names as strings. Each write finds its row, changes it
 * and calls SaveChanges at once, so every call commits on its own.
 */
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.Core.Infrastructure.Interfaces;
using Data = BugTracker.DataAccess.Data;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace BugTracker.BusinessLogic.Issue
{
    public class IssueTypeService : IIssueTypeService, IDataService<IssueType>
    {
        #region Properties

        /// <summary>
        /// Context used by every method; all queries and SaveChanges calls go through it, so
        /// tracked rows and pending changes belong to this one context.
        /// </summary>
        private Data.BugTrackerEntities db = null;
        private IIssueTypeMapper mapper = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Both dependencies are required; a null for either throws ArgumentNullException before
        /// any field is set.
        /// </summary>
        public IssueTypeService(Data.BugTrackerEntities db, IssueTypeMapper mapper)
        {
            if (db == null) throw new ArgumentNullException("db");
            if (mapper == null) throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }

        #endregion
 
        #region IDataService

        /// <summary>
        /// Keeps only rows that are both active and not deleted. The query runs as the foreach
        /// enumerates it, and each row is mapped to an entity.
        /// </summary>
        public IList<IssueType> Load()
        {
            IList<IssueType> result = null;

            var issueTypes = db.IssueTypes.Where(models => models.IsActive == true && models.IsDeleted == false);
            if (issueTypes != null)
            {
                result = new List<IssueType>();
                foreach (var item in issueTypes)
                    result.Add(mapper.Map(item));
            }
                
            return result;
        }

        /// <summary>
        /// Same as Load but keeps inactive rows, dropping only deleted ones.
        /// </summary>
        public IList<IssueType> LoadIncludeInactive()
        {
            IList<IssueType> result = null;

            var issueTypes = db.IssueTypes.Where(models => models.IsDeleted == false);
            if (issueTypes != null)
            {
                result = new List<IssueType>();
                foreach (var item in issueTypes)
                    result.Add(mapper.Map(item));
            }

            return result;
        }

        /// <summary>
        /// pageIndex is zero-based: with pageIndex 2 and pageSize 10 it skips 20 rows and takes
        /// rows 21 to 30 in IssueTypeID order. count is the total of undeleted rows, not the size
        /// of the returned page.
        /// </summary>
        public IList<IssueType> Page(int pageIndex, int pageSize, out int count)
        {
            IList<IssueType> result = null;

            count = Count();
            // LINQ to Entities needs an OrderBy before Skip, and ordering by IssueTypeID also
            // gives each page a stable slice.
            var issueTypes = db.IssueTypes
                .Where(models => models.IsDeleted == false)
                .OrderBy(models => models.IssueTypeID)
                .Skip(pageIndex * pageSize)
                .Take(pageSize);

            if (issueTypes != null)
            {
                result = new List<IssueType>();
                foreach (var item in issueTypes)
                    result.Add(mapper.Map(item));
            }

            return result;
        }

        /// <summary>
        /// Like Page, but it orders by sortColumn and sortDirection joined into one order string,
        /// for example "it.Name desc". count again covers all undeleted rows.
        /// </summary>
        public IList<IssueType> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<IssueType> result = null;

            count = Count();
            var issueTypes = db.IssueTypes
                .Where(models => models.IsDeleted == false)
                .OrderBy("it." + sortColumn + " " + sortDirection)
                .Skip(pageIndex * pageSize)
                .Take(pageSize);

            if (issueTypes != null)
            {
                result = new List<IssueType>();
                foreach (var item in issueTypes)
                    result.Add(mapper.Map(item));
            }

            return result;
        }

        public IList<IssueType> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<IssueType> result = null;

            var filtered = db.IssueTypes
                .Where(models => models.IsDeleted == false)
                .Where("it." + whereColumn + " = @0", whereClause);
            count = filtered.Count();
            var issueTypes = filtered
                .OrderBy("it." + sortColumn + " " + sortDirection)
                .Skip(pageIndex * pageSize)
                .Take(pageSize);

            if (issueTypes != null)
            {
                result = new List<IssueType>();
                foreach (var item in issueTypes)
                    result.Add(mapper.Map(item));
            }

            return result;
        }

        /// <summary>
        /// Finds a row by key among undeleted rows, inactive ones included, and returns null when
        /// none matches.
        /// </summary>
        public IssueType LoadById(int id)
        {
            var result = db.IssueTypes.Where(models => models.IssueTypeID == id && models.IsDeleted == false).FirstOrDefault();
            return result != null ? mapper.Map(result) : null;
        }

        /// <summary>
        /// Same as LoadById, but it matches on RowGuid.
        /// </summary>
        public IssueType LoadByGuid(Guid guid)
        {
            var result = db.IssueTypes.Where(models => models.RowGuid == guid && models.IsDeleted == false).FirstOrDefault();
            return result != null ? mapper.Map(result) : null;
        }

        /// <summary>
        /// Counts undeleted rows, active and inactive alike; Page and PageSort report this as their
        /// count.
        /// </summary>
        public int Count()
        {
            return db.IssueTypes.Where(models => models.IsDeleted == false).Count();
        }

        public int CountIncludeInactive()
        {
            return db.IssueTypes.Where(models => models.IsDeleted == false).Count();
        }

        public bool HasChanged(int id)
        {
            return (db.IssueTypes.Where(models => models.IssueTypeID == id && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now);
        }

        public bool HasChanged(Guid guid)
        {
            return (db.IssueTypes.Where(models => models.RowGuid == guid && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now);
        }

        /// <summary>
        /// Sets IsActive to false on the undeleted row with value's IssueTypeID and saves; a
        /// missing row is ignored without error. Inactive rows drop out of Load and LoadImageById
        /// but still appear in paging and in LoadById.
        /// </summary>
        public void MakeInactive(IssueType value)
        {
            var result = db.IssueTypes.Where(models => models.IssueTypeID == value.IssueTypeID && models.IsDeleted == false).FirstOrDefault();
            if (result != null)
            {
                result.IsActive = false;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Maps the entity to a new row, adds it to the context and saves at once.
        /// </summary>
        public void InsertObject(IssueType value)
        {
            db.IssueTypes.AddObject(mapper.Map(value));
            db.SaveChanges();
        }

        /// <summary>
        /// Copies value's fields onto the tracked undeleted row with the same IssueTypeID, then
        /// saves. First throws InvalidOperationException when no such row exists.
        /// </summary>
        public void UpdateObject(IssueType value)
        {
            var result = db.IssueTypes.Where(models => models.IssueTypeID == value.IssueTypeID && models.IsDeleted == false).First();
            if (result != null)
            {
                mapper.Map(value, result);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Soft delete: sets IsDeleted on the matching row and saves, so the row vanishes from
        /// every query here while staying in the table. An already deleted or missing row leaves
        /// nothing to change.
        /// </summary>
        public void DeleteObject(IssueType value)
        {
            var result = db.IssueTypes.Where(models => models.IssueTypeID == value.IssueTypeID && models.IsDeleted == false).FirstOrDefault();
            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Same soft delete, looked up by key.
        /// </summary>
        public void DeleteObject(int id)
        {
            var result = db.IssueTypes.Where(models => models.IssueTypeID == id && models.IsDeleted == false).FirstOrDefault();
            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Same soft delete, looked up by RowGuid.
        /// </summary>
        public void DeleteObject(Guid guid)
        {
            var result = db.IssueTypes.Where(models => models.RowGuid == guid && models.IsDeleted == false).FirstOrDefault();
            if (result != null) 
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Matches Name exactly against undeleted rows, inactive ones included. No key is excluded,
        /// so the row that value itself came from also counts as a match.
        /// </summary>
        public bool HasDuplicate(IssueType value)
        {
            var result = db.IssueTypes.Where(models => models.Name == value.Name && models.IsDeleted == false).FirstOrDefault();
            return result != null;
        }

        #endregion

        #region Custom Methods

        /// <summary>
        /// Returns the Image bytes of an active, undeleted type, or null when no row matches.
        /// </summary>
        public byte[] LoadImageById(int id)
        {
            return db.IssueTypes.Where(models => models.IssueTypeID == id && models.IsActive == true && models.IsDeleted == false).Select(models => models.Image).FirstOrDefault();
        }
 
        #endregion
    }
}
