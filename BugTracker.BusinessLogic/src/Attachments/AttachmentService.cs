/*
 * Reads and writes attachment rows through the shared BugTrackerEntities context and returns them
 * as business Attachment objects through the injected mapper. Rows are soft-deleted: reads, counts
 * and lookups see only rows with IsActive true and IsDeleted false, except the IncludeInactive
 * variants, which still hide deleted rows. Every write looks the row up, changes flags or fields
 * on the tracked object and calls SaveChanges at once, so each call is its own save. Paging
 * methods return one page and pass a total count back through an out parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.DataAccess.Data;
using BugTracker.BusinessEntities.Entities.Attachments;
using System.Linq.Dynamic.Core;
using Attachment = BugTracker.BusinessEntities.Entities.Attachments.Attachment;

namespace BugTracker.BusinessLogic.Attachments
{
    public class AttachmentService : IAttachmentService, IDataService<Attachment>
    {
        /// <summary>
        /// Context used by every query and save; it is held for the service's whole life and never
        /// disposed here.
        /// </summary>
        private BugTrackerEntities db = null;
        private IAttachmentMapper mapper = null;

        /// <summary>
        /// Both dependencies are required; a null for either throws ArgumentNullException naming
        /// the parameter, so no other method checks them again.
        /// </summary>
        public AttachmentService(BugTrackerEntities db, IAttachmentMapper mapper)
        {
            if (db == null) throw new ArgumentNullException("db");
            if (mapper == null) throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }


        /// <summary>
        /// Maps every active, non-deleted row; when none match, the result is an empty list rather
        /// than null.
        /// </summary>
        public IList<Attachment> Load()
        {
            IList<Attachment> results = null;

            var query = db.Attachments.Where(models => models.IsActive == true && models.IsDeleted == false);

            if (query != null)
            {
                results = new List<Attachment>();

                foreach (var model in query)
                    results.Add(mapper.Map(model));
            }

            return results;
        }

        /// <summary>
        /// Same as Load, but keeps rows made inactive by MakeInactive; rows marked deleted stay
        /// hidden.
        /// </summary>
        public IList<Attachment> LoadIncludeInactive()
        {
            IList<Attachment> results = null;

            var query = db.Attachments.Where(models => models.IsDeleted == false);

            if (query != null)
            {
                results = new List<Attachment>();

                foreach (var model in query)
                    results.Add(mapper.Map(model));
            }

            return results;
        }

        /// <summary>
        /// pageIndex is zero-based: with pageIndex 2 and pageSize 10, Skip(20).Take(10) returns the
        /// 21st to 30th rows by AttachmentID. count comes from Count(), the number of all active
        /// rows, not the size of this page.
        /// </summary>
        public IList<Attachment> Page(int pageIndex, int pageSize, out int count)
        {
            IList<Attachment> results = null;

            count = Count();

            // Ordering by AttachmentID gives Skip and Take a fixed order, so consecutive pages
            // neither overlap nor miss rows.
            var query = db.Attachments.Where(models => models.IsActive == true && models.IsDeleted == false)
                .OrderBy(models => models.AttachmentID).Skip(pageIndex * pageSize).Take(pageSize);

            if (query != null)
            {
                results = new List<Attachment>();

                foreach (var model in query)
                    results.Add(mapper.Map(model));
            }

            return results;
        }

        public IList<Attachment> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<Attachment> results = null;

            count = Count();

            // The sort is built as a Dynamic LINQ string: sortColumn must name a property of the
            // row, reached through it, and sortDirection a direction keyword such as asc or desc,
            // or parsing throws.
            var query = db.Attachments.Where(models => models.IsActive == true && models.IsDeleted == false)
                .OrderBy("it." + sortColumn + " " + sortDirection).Skip(pageIndex * pageSize).Take(pageSize);

            if (query != null)
            {
                results = new List<Attachment>();

                foreach (var model in query)
                    results.Add(mapper.Map(model));
            }

            return results;
        }

        public IList<Attachment> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<Attachment> results = null;

            // whereClause is passed as parameter @0 and compared for equality with the column that
            // whereColumn names.
            var filtered = db.Attachments.Where(models => models.IsActive == true && models.IsDeleted == false)
                .Where("it." + whereColumn + " = @0", whereClause);
            // The count is taken after the filter, so unlike Page and PageSort it counts only
            // matching rows.
            count = filtered.Count();
            var query = filtered.OrderBy("it." + sortColumn + " " + sortDirection).Skip(pageIndex * pageSize).Take(pageSize);

            if (query != null)
            {
                results = new List<Attachment>();

                foreach (var model in query)
                    results.Add(mapper.Map(model));
            }

            return results;
        }
        
        /// <summary>
        /// Returns null when no row has the id, and also when that row is inactive or deleted.
        /// </summary>
        public Attachment LoadById(int id)
        {
            var model = db.Attachments.Where(models => models.AttachmentID == id && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();

            return model != null ? mapper.Map(model) : null;
        }

        public Attachment LoadByGuid(Guid guid)
        {
            var model = db.Attachments.Where(models => models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();

            return model != null ? mapper.Map(model) : null;
        }

        public int Count()
        {
            return db.Attachments.Where(models => models.IsActive == true && models.IsDeleted == false).Count();
        }

        public int CountIncludeInactive()
        {
            return db.Attachments.Where(models => models.IsDeleted == false).Count();
        }

        /// <summary>
        /// True only when the stored ModifiedOn is later than the current local time; First throws
        /// InvalidOperationException when no active, non-deleted row has the id.
        /// </summary>
        public bool HasChanged(int id)
        {
            return db.Attachments.Where(models => models.AttachmentID == id && models.IsActive == true && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now;
        }

        public bool HasChanged(Guid guid)
        {
            return db.Attachments.Where(models => models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now;
        }

        /// <summary>
        /// Clears IsActive only; IsDeleted stays false, so the row still appears in
        /// LoadIncludeInactive and CountIncludeInactive. Does nothing when the row is missing,
        /// already inactive or deleted.
        /// </summary>
        public void MakeInactive(Attachment value)
        {
            var result = db.Attachments.Where(models => models.AttachmentID == value.AttachmentID && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();

            if (result != null)
            {
                result.IsActive = false;

                db.SaveChanges();
            }
        }

        public void InsertObject(Attachment value)
        {
            // The business object is turned into a new data row, added and saved straight away.
            db.Attachments.AddObject(mapper.Map(value));
            db.SaveChanges();
        }

        public void UpdateObject(Attachment value)
        {
            var result = db.Attachments.Where(models => models.AttachmentID == value.AttachmentID && models.IsActive == true && models.IsDeleted == false).First();

            if (result != null)
            {
                // Hands the business object and the tracked row to the mapper, then saves whatever
                // the mapper changed on that row.
                mapper.Map(value, result);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Soft delete: sets IsDeleted and keeps the row. Only active rows match, so a row already
        /// made inactive can't be deleted through any DeleteObject overload, and the call does
        /// nothing.
        /// </summary>
        public void DeleteObject(Attachment value)
        {
            var result = db.Attachments.Where(models => models.AttachmentID == value.AttachmentID && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();

            if (result != null)
            {
                result.IsDeleted = true;

                db.SaveChanges();
            }
        }

        public void DeleteObject(int id)
        {
            var result = db.Attachments.Where(models => models.AttachmentID == id && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();

            if (result != null)
            {
                result.IsDeleted = true;

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Same soft delete, keyed by RowGuid.
        /// </summary>
        public void DeleteObject(Guid guid)
        {
            var result = db.Attachments.Where(models => models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();

            if (result != null)
            {
                result.IsDeleted = true;

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Matches on Name among active, non-deleted rows only; an attachment already stored
        /// matches itself, so checking it with an unchanged name reports a duplicate.
        /// </summary>
        public bool HasDuplicate(Attachment value)
        {
            var result = db.Attachments.Where(models => models.Name == value.Name && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();

            return result != null;
        }

    }
}
