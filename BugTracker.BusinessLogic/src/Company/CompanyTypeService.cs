/*
 * Reads and writes company-type records through a BugTrackerEntities context and converts each
 * data row to and from the business CompanyType with the injected mapper. Every read filters out
 * rows whose IsDeleted flag is set, so deletion only flags rows and never removes them. The paging
 * methods count the rows first and then fetch one ordered page, and PageSort and PageSortWhere
 * build their ordering and filter from caller-supplied column names. Every write finds the row,
 * changes it and calls SaveChanges at once, so no separate commit step is needed.
 */
namespace BugTracker.BusinessLogic.Company
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using DataAccess.Data;
    using BusinessEntities.Entities.Company;
    using Core.Infrastructure.Interfaces;
    using System.Linq.Dynamic.Core;
    using CompanyType = BugTracker.BusinessEntities.Entities.Company.CompanyType;

    public class CompanyTypeService : ICompanyTypeService, IDataService<CompanyType>
    {
        /// <summary>
        /// Both dependencies come from the constructor, which rejects null for either, and are
        /// shared by every method.
        /// </summary>
        BugTrackerEntities db = null;
        ICompanyTypeMapper mapper = null;
        public CompanyTypeService(BugTrackerEntities db, CompanyTypeMapper mapper)
        {
            if (db == null)
                throw new ArgumentNullException("db");
            if (mapper == null)
                throw new ArgumentNullException("mapper");

            this.db = db;
            this.mapper = mapper;
        }

        public IList<CompanyType> Load()
        {
            IList<CompanyType> list = null;
            // Only IsDeleted is filtered, so rows switched off by MakeInactive are still returned
            // here.
            var query = db.CompanyTypes.Where(models => models.IsDeleted == false);
            if (query != null)
            {
                list = new List<CompanyType>();
                foreach (var model in query)
                    list.Add(mapper.Map(model));
            }
            return list;
        }
        public IList<CompanyType> LoadIncludeInactive()
        {
            // Returns the same set as Load, because Load already keeps inactive rows.
            return Load();
        }
        public IList<CompanyType> Page(int pageIndex, int pageSize, out int count)
         {
             IList<CompanyType> list = null;
            // The out count covers every non-deleted row, not only the rows on the page.
            count = Count(); 
            // Ordering by CompanyTypeID gives Skip and Take a fixed order; with pageIndex 2 and
            // pageSize 10, 20 rows are skipped and rows 21 to 30 are returned.
            var query = db.CompanyTypes.Where(models => models.IsDeleted == false).OrderBy(models => models.CompanyTypeID).Skip(pageIndex * pageSize).Take(pageSize);
            if (query != null)
            {
                list = new List<CompanyType>();
                foreach (var model in query)
                    list.Add(mapper.Map(model));
            }
            return list;
   
        }
        public IList<CompanyType> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<CompanyType> list = null;
            // A negative index becomes 0, so for example -3 returns the first page.
            if (pageIndex < 0) pageIndex = 0;
            count = Count(); 
            // The column and direction are joined into a System.Linq.Dynamic.Core ordering string;
            // for example "Name" and "desc" give "it.Name desc".
            var query = db.CompanyTypes.Where(models => models.IsDeleted == false).OrderBy("it." + sortColumn + " " + sortDirection ).Skip(pageIndex * pageSize).Take(pageSize);
            if (query != null)
            {
                list = new List<CompanyType>();
                foreach (var model in query)
                    list.Add(mapper.Map(model));
            }
            return list;
        }
        public IList<CompanyType> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<CompanyType> list = null;
            if (pageIndex < 0) pageIndex = 0;
            // whereClause is passed as the @0 parameter and compared for equality with the column
            // named by whereColumn.
            var filtered = db.CompanyTypes.Where(models => models.IsDeleted == false).Where("it." + whereColumn + " = @0", whereClause);
            // Counted after the filter and before paging, so the count is the number of matching
            // rows, not all rows.
            count = filtered.Count();
            var query = filtered.OrderBy("it." + sortColumn + " " + sortDirection).Skip(pageIndex * pageSize).Take(pageSize);
            if (query != null)
            {
                list = new List<CompanyType>();
                foreach (var model in query)
                    list.Add(mapper.Map(model));
            }
            return list;
        }
        public CompanyType LoadById(int id)
        {
            var model = db.CompanyTypes.Where(models => models.CompanyTypeID == id && models.IsDeleted == false).FirstOrDefault();
            // Returns null when no non-deleted row has this id.
            return model != null ? mapper.Map(model) : null;
        }
        public CompanyType LoadByGuid(Guid guid)
        {
            var model = db.CompanyTypes.Where(models => models.RowGuid == guid && models.IsDeleted == false).FirstOrDefault();
            return model != null ? mapper.Map(model) : null;
        }
        public int Count()
        {
            return db.CompanyTypes.Where(models => models.IsDeleted == false).Count();
        }
        public int CountIncludeInactive()
        {
            return Count();
        }
        
        public bool HasChanged(int id)
        {
            // First throws InvalidOperationException when no non-deleted row matches; the result
            // is true only when the stored ModifiedOn is later than DateTime.Now.
            return db.CompanyTypes.Where(models => models.CompanyTypeID == id && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now;
        }
        public bool HasChanged(Guid guid)
        {
            return db.CompanyTypes.Where(models => models.RowGuid == guid && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now;
        }

        public void MakeInactive(CompanyType value)
        {
            // Only IsActive is changed, so the row still appears in Load and Count.
            var model = db.CompanyTypes.Where(models => models.CompanyTypeID == value.CompanyTypeID && models.IsDeleted == false).FirstOrDefault();
            if (model != null)
            {
                model.IsActive = false;
                db.SaveChanges();
            }
        }
        public void InsertObject(CompanyType value)
        {
            // The mapper turns the business entity into a new data row, which is added and saved
            // in one call.
            db.CompanyTypes.AddObject(mapper.Map(value));
            db.SaveChanges();
        }
        public void UpdateObject(CompanyType value)
        {
            // First throws InvalidOperationException when no non-deleted row has this id.
            var model = db.CompanyTypes.Where(models => models.CompanyTypeID == value.CompanyTypeID && models.IsDeleted == false).First();
            if (model != null)
            {
                // The values are copied onto the tracked row, so SaveChanges writes them back.
                mapper.Map(value, model, false);
                db.SaveChanges();
            }
        }
        public void DeleteObject(CompanyType value)
        {
            var model = db.CompanyTypes.Where(models => models.CompanyTypeID == value.CompanyTypeID && models.IsDeleted == false).FirstOrDefault();
            if (model != null)
            {
                // The row is kept but flagged, which hides it from every query here; a second call
                // finds nothing and does nothing.
                model.IsDeleted = true;
                db.SaveChanges();
            }
        }
        public void DeleteObject(int id)
        {
            var model = db.CompanyTypes.Where(models => models.CompanyTypeID == id && models.IsDeleted == false).FirstOrDefault();
            if (model != null)
            {
                model.IsDeleted = true;
                db.SaveChanges();
            }
        }
        public void DeleteObject(Guid guid)
        {
            var model = db.CompanyTypes.Where(models => models.RowGuid == guid && models.IsDeleted == false).FirstOrDefault();
            if (model != null)
            {
                model.IsDeleted = true;
                db.SaveChanges();
            }
        }

        public bool HasDuplicate(CompanyType value)
        {
            // Matches on Name alone among non-deleted rows, so a value that is already stored
            // matches its own row.
            var model = db.CompanyTypes.Where(models => models.Name == value.Name && models.IsDeleted == false).FirstOrDefault();
            return model != null;
        }
        public byte[] LoadImageById(int id)
        {
            // Returns null when no non-deleted row has this id.
            return db.CompanyTypes.Where(models => models.CompanyTypeID == id && models.IsDeleted == false).Select(models => models.Image).FirstOrDefault();
        }
    }
}
