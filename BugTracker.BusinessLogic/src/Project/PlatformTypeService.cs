/*
 * Reads and writes platform types through the shared BugTrackerEntities context, passing every
 * loaded row through the mapper so callers only see business PlatformType objects. Removal is a
 * soft delete: every query filters on IsDeleted being false, and the delete methods only set that
 * flag. IsActive separates active rows from inactive ones for Load, LoadImageById and
 * MakeInactive. Each write first finds the stored entity, changes it and calls SaveChanges at
 * once, so each call is its own save.
 */
using System.Linq;
using BugTracker.BusinessEntities.Entities.Project;
using BugTracker.DataAccess.Data;
using System;
using System.Collections.Generic;
using System.Linq.Dynamic.Core;
using BugTracker.Core.Infrastructure.Interfaces;
using PlatformType = BugTracker.BusinessEntities.Entities.Project.PlatformType;

namespace BugTracker.BusinessLogic.Project
{
    #region Class :  PlatformTypeService

    /// <summary>
    /// Service class for the CRUD service of the PlatformType
    /// </summary>
    /// <remarks>
    /// Model:PlatformType
    /// PrimaryKey:PlatformTypeID
    /// </remarks>
    public class PlatformTypeService  : IPlatformTypeService, IDataService<PlatformType>
    {
        /// <summary>
        /// Context shared by all methods. Entities it returns from queries are tracked, so changing
        /// them and then calling SaveChanges persists the change.
        /// </summary>
        BugTrackerEntities db = null;
        IPlatformTypeMapper mapper = null;

        /// <summary>
        /// Both dependencies are required, and a null for either throws ArgumentNullException
        /// naming that parameter. The fields are therefore never null after construction.
        /// </summary>
        public PlatformTypeService(BugTrackerEntities db, PlatformTypeMapper mapper)
        {
            if (db == null)
                throw new ArgumentNullException("db");

            if (mapper == null)
                throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }

        #region Implementation of IDataService

        /// <summary>
        /// Returns only rows that are both active and not deleted, each mapped in turn. The query
        /// object is never null, so an empty table yields an empty list rather than null.
        /// </summary>
        public IList<PlatformType> Load()
        {
            IList<PlatformType> platformTypes = null;

            var query = db.PlatformTypes.Where(models => models.IsActive == true && models.IsDeleted == false);

            if (query != null)
            {
                platformTypes = new List<PlatformType>();

                foreach (var platformtype in query)
                    platformTypes.Add(mapper.Map(platformtype));
            }

            return platformTypes;
        }


        /// <summary>
        /// Works like Load but keeps inactive rows, dropping only the deleted ones.
        /// </summary>
        public IList<PlatformType> LoadIncludeInactive()
        {
            IList<PlatformType> platformTypes = null;

            var query = db.PlatformTypes.Where(models => models.IsDeleted == false);

            if (query != null)
            {
                platformTypes = new List<PlatformType>();

                foreach (var platformtype in query)
                    platformTypes.Add(mapper.Map(platformtype));
            }

            return platformTypes;
        }


        /// <summary>
        /// pageIndex is zero-based: with pageIndex 2 and pageSize 10, it skips 20 rows and takes up
        /// to 10. count is the total of non-deleted rows from Count, not the page length, so
        /// callers can work out the number of pages.
        /// </summary>
        public IList<PlatformType> Page(int pageIndex, int pageSize, out int count)
        {
            IList<PlatformType> platformTypes = null;
            count = Count();

            // Ordering by the key before Skip gives a stable order across pages, and LINQ to
            // Entities needs an OrderBy before Skip.
            var query = db.PlatformTypes.Where(models => models.IsDeleted == false).OrderBy(models => models.PlatformTypeID).Skip(pageIndex * pageSize).Take(pageSize);

            if (query != null)
            {
                platformTypes = new List<PlatformType>();

                foreach (var platformtype in query)
                    platformTypes.Add(mapper.Map(platformtype));
            }

            return platformTypes;
        }


        /// <summary>
        /// Sorts by a column named at run time. sortColumn and sortDirection are joined into a
        /// Dynamic LINQ ordering string such as "it.Name DESC". sortColumn must name a property of
        /// the entity and sortDirection must be ASC or DESC, or parsing fails.
        /// </summary>
        public IList<PlatformType> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<PlatformType> platformTypes = null;
            count = Count();

            var query = db.PlatformTypes.Where(models => models.IsDeleted == false).OrderBy("it." + sortColumn + " " + sortDirection).Skip(pageIndex * pageSize).Take(pageSize);

            if (query != null)
            {
                platformTypes = new List<PlatformType>();

                foreach (var platformtype in query)
                    platformTypes.Add(mapper.Map(platformtype));
            }

            return platformTypes;
        }


        public IList<PlatformType> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<PlatformType> platformTypes = null;
            var filtered = db.PlatformTypes.Where(models => models.IsDeleted == false).Where("it." + whereColumn + " = @0", whereClause);
            count = filtered.Count();

            var query = filtered.OrderBy("it." + sortColumn + " " + sortDirection).Skip(pageIndex * pageSize).Take(pageSize);

            if (query != null)
            {
                platformTypes = new List<PlatformType>();

                foreach (var platformtype in query)
                    platformTypes.Add(mapper.Map(platformtype));
            }

            return platformTypes;
        }


        /// <summary>
        /// Returns null when no undeleted row has the id, which includes rows that were
        /// soft-deleted.
        /// </summary>
        public PlatformType LoadById(int id)
        {
            var platformType = db.PlatformTypes.Where(models => models.PlatformTypeID == id && models.IsDeleted == false).FirstOrDefault();

            return platformType != null ? mapper.Map(platformType) : null;
        }


        /// <summary>
        /// Works like LoadById but matches RowGuid, so it also returns null for a soft-deleted row.
        /// </summary>
        public PlatformType LoadByGuid(Guid guid)
        {
            var platformType = db.PlatformTypes.Where(models => models.RowGuid == guid && models.IsDeleted == false).FirstOrDefault();

            return platformType != null ? mapper.Map(platformType) : null;
        }


        public int Count()
        {
            return db.PlatformTypes.Where(models => models.IsDeleted == false).Count();
        }


        /// <summary>
        /// Uses the same filter as Count, so inactive rows are counted by both.
        /// </summary>
        public int CountIncludeInactive()
        {
            return db.PlatformTypes.Where(models => models.IsDeleted == false).Count();
        }


        /// <summary>
        /// Reads ModifiedOn of the matching row and returns true only when it is later than the
        /// current local time. First throws InvalidOperationException if no undeleted row has the
        /// id.
        /// </summary>
        public bool HasChanged(int id)
        {
            var modifyDate = db.PlatformTypes.Where(models => models.PlatformTypeID == id && models.IsDeleted == false).Select(models => models.ModifiedOn).First();

            return modifyDate > DateTime.Now;
        }


        public bool HasChanged(Guid guid)
        {
            var modifyDate = db.PlatformTypes.Where(models => models.RowGuid == guid && models.IsDeleted == false).Select(models => models.ModifiedOn).First();

            return modifyDate > DateTime.Now;
        }


        /// <summary>
        /// Clears IsActive on the stored row matched by value's key. The row stays visible to
        /// LoadIncludeInactive and the paging methods. A missing or deleted row is ignored.
        /// </summary>
        public void MakeInactive(PlatformType value)
        {
            var platformType = db.PlatformTypes.Where(models => models.PlatformTypeID == value.PlatformTypeID && models.IsDeleted == false).FirstOrDefault();
            if (platformType != null)
            {
                platformType.IsActive = false;
                db.SaveChanges();
            }
        }


        /// <summary>
        /// Maps value to a new data entity, including its key, adds it to the context and saves
        /// immediately. HasDuplicate is a separate check that callers can run first.
        /// </summary>
        public void InsertObject(PlatformType value)
        {
            db.PlatformTypes.AddObject(mapper.Map(value));
            db.SaveChanges();
        }


        /// <summary>
        /// Loads the stored row by key, passes it with value to the mapper, then saves. First
        /// throws InvalidOperationException when no undeleted row has that key.
        /// </summary>
        public void UpdateObject(PlatformType value)
        {
            var platformType = db.PlatformTypes.Where(models => models.PlatformTypeID == value.PlatformTypeID && models.IsDeleted == false).First();
            if (platformType != null)
            {
                mapper.Map(value, platformType);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Sets IsDeleted so the row drops out of every query here while staying in the table. Does
        /// nothing if the row is missing or already deleted.
        /// </summary>
        public void DeleteObject(PlatformType value)
        {
            var platformType = db.PlatformTypes.Where(models => models.PlatformTypeID == value.PlatformTypeID && models.IsDeleted == false).FirstOrDefault();
            if (platformType != null)
            {
                platformType.IsDeleted = true;
                db.SaveChanges();
            }
        }


        /// <summary>
        /// Performs the same soft delete, looked up by id.
        /// </summary>
        public void DeleteObject(int id)
        {
            var platformType = db.PlatformTypes.Where(models => models.PlatformTypeID == id && models.IsDeleted == false).FirstOrDefault();
            if (platformType != null)
            {
                platformType.IsDeleted = true;
                db.SaveChanges();
            }
        }


        /// <summary>
        /// Performs the same soft delete, looked up by RowGuid.
        /// </summary>
        public void DeleteObject(Guid guid)
        {
            var platformType = db.PlatformTypes.Where(models => models.RowGuid == guid && models.IsDeleted == false).FirstOrDefault();
            if (platformType != null)
            {
                platformType.IsDeleted = true;
                db.SaveChanges();
            }
        }


        /// <summary>
        /// Returns true when any undeleted row, active or not, already has the same Name. It does
        /// not exclude value's own row, so a stored object finds itself.
        /// </summary>
        public bool HasDuplicate(PlatformType value)
        {
            var platformType = db.PlatformTypes.Where(models => models.Name == value.Name && models.IsDeleted == false).FirstOrDefault();

            return platformType != null;
        }

        #endregion

        #region PlatformType specific methods

        /// <summary>
        /// Selects only the Image column of an active, undeleted row, so the rest of the row is not
        /// loaded. Returns null when there is no such row or its Image is null.
        /// </summary>
        public byte[] LoadImageById(Int32 id)
        {
            return db.PlatformTypes.Where(models => models.PlatformTypeID == id && models.IsActive == true && models.IsDeleted == false).Select(models => models.Image).FirstOrDefault();
        }        

        #endregion
    }
    #endregion
}
