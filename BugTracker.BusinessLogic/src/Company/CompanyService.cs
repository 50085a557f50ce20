/*
 * Reads and writes company rows through one data context, using a mapper to turn each row into the
 * business Company type on the way out and back into a row on the way in. Every read except
 * LoadIncludeInactive, CountIncludeInactive and LoadImageById sees only rows that are both active
 * and not deleted, so those two flags decide what the rest of the service can see. Paging methods
 * fill a count through an out parameter and then fetch one zero-based page. Deletes never remove
 * rows: they set IsDeleted, which hides the row from every query here. Each write is committed at
 * once with SaveChanges.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Linq.Dynamic.Core;
using BugTracker.BusinessEntities.Entities.Company;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.DataAccess.Data;
using System;

namespace BugTracker.BusinessLogic.Company
{
    /// <summary>
    /// Implements the company-specific contract and the generic data-service contract with one set
    /// of methods, and holds no state beyond the injected context and mapper.
    /// </summary>
    public class CompanyService : ICompanyService, IDataService<BusinessEntities.Entities.Company.Company>
    {
        #region Private
        /// <summary>
        /// Shared context used by every query and every SaveChanges call in this class; changes to
        /// tracked rows are committed only through it.
        /// </summary>
        private BugTrackerEntities db = null;
        /// <summary>
        /// Converts in both directions: Map(row) builds a business object, Map(entity) builds a new
        /// row, and Map(value, row) copies values onto an existing tracked row.
        /// </summary>
        private ICompanyMapper mapper = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates the service over a data context
        /// and a mapper
        /// </summary>
        public CompanyService(BugTrackerEntities db, CompanyMapper mapper)
        {
            // Both dependencies are checked here so that later methods can use them without null
            // checks.
            if (db == null)
                throw new ArgumentNullException("db");

            if (mapper == null)
                throw new ArgumentNullException("mapper");

            this.db = db;
            // The parameter is the concrete mapper, but it is stored through its interface, so
            // only members of ICompanyMapper are used afterwards.
            this.mapper = mapper;
        }
        #endregion

        #region ICompanyService
        /// <summary>
        ///     Loads all records
        /// </summary>
        /// <returns>IList - List of Company</returns>
        public IList<BusinessEntities.Entities.Company.Company> Load()
        {
            IList<BusinessEntities.Entities.Company.Company> companies = null;
            // The query runs when the foreach below enumerates it, and each row is mapped in turn
            // into the new list.
            var results = from models in db.Companies
                          where models.IsActive == true
                          && models.IsDeleted == false
                          select models;

            // A query expression always yields a query object, so this branch runs. Callers get an
            // empty list rather than null when no rows match.
            if (results != null)
            {
                companies = new List<BusinessEntities.Entities.Company.Company>();
                foreach (var model in results)
                    companies.Add(this.mapper.Map(model));
            }

            return companies;
        }
         /// <summary>
        ///     Loads all records
        /// </summary>
        /// <returns>IList - List of Company</returns>
        public IList<BusinessEntities.Entities.Company.Company> LoadIncludeInactive()
        {
            IList<BusinessEntities.Entities.Company.Company> companies = null;
            // Works like Load except that inactive rows are kept; only soft-deleted rows are left
            // out.
            var results = from models in db.Companies
                          where
                          models.IsDeleted == false
                          select models;

            if (results != null)
            {
                companies = new List<BusinessEntities.Entities.Company.Company>();
                foreach (var model in results)
                    companies.Add(this.mapper.Map(model));
            }

            return companies;
        }

        /// <summary>
        ///     Performs a page operation
        /// </summary>
        /// <param name="pageIndex">int - Index of the page</param>
        /// <param name="pageSize">int - Length of the page</param>
        /// <returns>List</returns>
        public IList<BusinessEntities.Entities.Company.Company> Page(int pageIndex,
                                    int pageSize, out int count)
        {
            IList<BusinessEntities.Entities.Company.Company> companies = null;
            // get the count before running the sort
            // it's not really that accurate after that
            count = this.Count();

            // Ordering by CompanyID gives Skip and Take a stable order. The page index is
            // zero-based: pageIndex 2 with pageSize 10 skips 20 rows and returns rows 21 through
            // 30, and pageSize 0 returns an empty list.
            var results = (from models in db.Companies
                           where models.IsActive == true
                           && models.IsDeleted == false
                           orderby models.CompanyID
                           select models).Skip(pageIndex * pageSize).Take(pageSize);

            if (results != null)
            {
                companies = new List<BusinessEntities.Entities.Company.Company>();
                foreach (var model in results)
                    companies.Add(this.mapper.Map(model));
            }

            return companies;
        }

        /// <summary>
        ///     Performs a page operation
        /// </summary>
        /// <param name="pageIndex">int - Index of the page</param>
        /// <param name="pageSize">int - Length of the page</param>
        /// <returns>List</returns>
        public IList<BusinessEntities.Entities.Company.Company> PageSort(int pageIndex,
                                    int pageSize, string sortColumn, string sortDirection,
                                    out int count)
        {
            IList<BusinessEntities.Entities.Company.Company> companies = null;
            // get the count before running the sort
            // it's not really that accurate after that
            count = this.Count();

            // The sort is built as a Dynamic LINQ string, where "it" names the current row:
            // sortColumn "Name" with sortDirection "desc" gives "it.Name desc". The column must be
            // a property of the data row, or building the query throws. The out count covers all
            // active, undeleted rows, not only this page.
            var results = (from models in db.Companies

                           where models.IsActive == true
                           && models.IsDeleted == false
                           select models).OrderBy("it." + sortColumn + " " + sortDirection)
                           .Skip(pageIndex * pageSize).Take(pageSize);

            if (results != null)
            {
                companies = new List<BusinessEntities.Entities.Company.Company>();
                foreach (var model in results)
                    companies.Add(this.mapper.Map(model));
            }

            return companies;
        }

        /// <summary>
        ///     Performs a page operation
        /// </summary>
        /// <param name="pageIndex">int - Index of the page</param>
        /// <param name="pageSize">int - Length of the page</param>
        /// <returns>List</returns>
        public IList<BusinessEntities.Entities.Company.Company> PageSortWhere(int pageIndex,
                                    int pageSize, string sortColumn, string sortDirection,
                                    string whereColumn, string whereClause,
                                    out int count)
        {
            IList<BusinessEntities.Entities.Company.Company> companies = null;
            // get the count before running the sort
            // it's not really that accurate after that
            var filtered = (from models in db.Companies
                            where models.IsActive == true
                            && models.IsDeleted == false
                            select models).Where("it." + whereColumn + " = @0", whereClause);
            // Unlike Page and PageSort, this count is taken over the filtered set, so it matches
            // the rows the pages are drawn from. The filter is an equality test with whereClause
            // bound as parameter @0: whereColumn "Name" with whereClause "Alpha" keeps only
            // active, undeleted rows named Alpha.
            count = filtered.Count();

            // Sorting and paging reuse the filtered query, so the page comes from exactly the rows
            // that were counted.
            var results = filtered
                           .OrderBy("it." + sortColumn + " " + sortDirection)
                           .Skip(pageIndex * pageSize).Take(pageSize);

            if (results != null)
            {
                companies = new List<BusinessEntities.Entities.Company.Company>();
                foreach (var model in results)
                    companies.Add(this.mapper.Map(model));
            }

            return companies;
        }

        /// <summary>
        ///     Loads a record via an id
        /// </summary>
        /// <returns>Company</returns>
        public BusinessEntities.Entities.Company.Company LoadById(int id)
        {
            // Returns null both when no row has this id and when the row exists but is inactive or
            // deleted.
            DataAccess.Data.Company company =
                (from models in this.db.Companies
                 where
                 models.CompanyID == id
                 && models.IsActive == true
                 && models.IsDeleted == false
                 select models).FirstOrDefault();

            // The mapper is only called on a row that was found, so it never receives null.
            return company != null ? this.mapper.Map(company) : null;
        }

        /// <summary>
        ///     Loads a record via a guid
        /// </summary>
        /// <returns>Company</returns>
        public BusinessEntities.Entities.Company.Company LoadByGuid(Guid guid)
        {
            // Same lookup as LoadById, keyed on RowGuid instead of the id.
            DataAccess.Data.Company company =
                (from models in this.db.Companies
                 where
                 models.RowGuid == guid
                 && models.IsActive == true
                 && models.IsDeleted == false
                 select models).FirstOrDefault();

            return company != null ? this.mapper.Map(company) : null;
        }

        /// <summary>
        ///     Gets the numbers of records as an integer
        /// </summary>
        /// <returns>int</returns>
        public int Count()
        {
            // Used by Page and PageSort for their out count; it counts the same active, undeleted
            // rows that Load returns.
            return (from models in this.db.Companies
                    where
                    models.IsActive == true
                    && models.IsDeleted == false
                    select models).Count();
        }

        /// <summary>
        ///     Gets the numbers of records as an integer
        /// </summary>
        /// <returns>int</returns>
        public int CountIncludeInactive()
        {
            // Counterpart of LoadIncludeInactive: it counts inactive rows too and leaves out only
            // deleted ones.
            return (from models in this.db.Companies
                    where
                    models.IsDeleted == false
                    select models).Count();
        }

        /// <summary>
        ///     Determines if a record has changed since the requester
        ///     last asked
        /// </summary>
        /// <returns>bool</returns>
        public bool HasChanged(int id)
        {
            // First throws InvalidOperationException when no active, undeleted row has this id, so
            // a missing record produces an exception rather than false.
            var modifiedOn = (from models in this.db.Companies
                         where
                         models.CompanyID == id
                         && models.IsActive == true
                         && models.IsDeleted == false
                         select models.ModifiedOn).First();

            // Returns true only when the stored ModifiedOn is later than the current local time; a
            // timestamp equal to or earlier than now gives false.
            return modifiedOn > DateTime.Now;
        }

        /// <summary>
        ///     Determines if a record has changed since the requester
        ///     last asked
        /// </summary>
        /// <returns>bool</returns>
        public bool HasChanged(Guid guid)
        {
            // Same check keyed on RowGuid, and it throws in the same way when no visible row
            // matches.
            var modifiedOn = (from models in this.db.Companies
                         where
                         models.RowGuid == guid
                         && models.IsActive == true
                         && models.IsDeleted == false
                         select models.ModifiedOn).First();

            return modifiedOn > DateTime.Now;
        }

        /// <summary>
        ///     Makes a particular record inactive
        /// </summary>
        /// <param name="value">Company - and inactive record</param>
        public void MakeInactive(BusinessEntities.Entities.Company.Company value)
        {
            // Only CompanyID is read from value; the other fields of the passed entity are
            // ignored.
            var company =
                (from models in this.db.Companies
                 where
                 models.CompanyID == value.CompanyID
                 && models.IsActive == true
                 && models.IsDeleted == false
                 select models).FirstOrDefault();

            // A row that is already inactive or deleted is not found, so nothing changes and
            // nothing is saved.
            if (company != null)
            {
                // IsDeleted stays false, so LoadIncludeInactive and CountIncludeInactive still
                // return the row, while Load, Count and the lookups no longer do.
                company.IsActive = false;
                this.db.SaveChanges();
            }
        }

        /// <summary>
        ///     Inserts a record to the Company
        /// </summary>
        /// <param name="value">Company - source to insert</param>
        public void InsertObject(BusinessEntities.Entities.Company.Company value)
        {
            // The mapper builds a new data row from the business entity, and the insert is
            // committed at once. HasDuplicate is separate and is not called here.
            this.db.Companies.AddObject(this.mapper.Map(value));
            this.db.SaveChanges();
        }

        /// <summary>
        ///     Updates a record
        /// </summary>
        /// <param name="value">Company - source to update</param>
        public void UpdateObject(BusinessEntities.Entities.Company.Company value)
        {
            // First throws InvalidOperationException when the id matches no active, undeleted row,
            // so inactive or deleted companies cannot be updated through this method.
            var company =
                (from models in this.db.Companies
                 where
                 models.CompanyID == value.CompanyID
                 && models.IsActive == true
                 && models.IsDeleted == false
                 select models).First();

            if (company != null)
            {
                // Values are copied onto the tracked row, which the context writes back on
                // SaveChanges.
                this.mapper.Map(value, company);
                this.db.SaveChanges();
            }
        }
        /// <summary>
        ///     Deletes a record by setting a IsDeleted flag
        /// </summary>
        /// <param name="value">Company - source to delete</param>
        public void DeleteObject(BusinessEntities.Entities.Company.Company value)
        {
            // Soft delete: the row stays in the table with IsDeleted set, and every query in this
            // class then skips it. Only active rows are matched, so an inactive company is left
            // unchanged.
            var company =
                (from models in this.db.Companies
                 where
                 models.CompanyID == value.CompanyID
                 && models.IsActive == true
                 && models.IsDeleted == false
                 select models).FirstOrDefault();

            if (company != null)
            {
                //Mark the record as deleted
                company.IsDeleted = true;
                this.db.SaveChanges();
            }
        }
        /// <summary>
        ///     Deletes a record by setting a IsDeleted flag
        /// </summary>
        /// <param name="id">int - id of the record to delete</param>
        public void DeleteObject(int id)
        {
            // Same soft delete keyed directly on the id, for callers that hold no business entity.
            var company =
                (from models in this.db.Companies
                 where
                 models.CompanyID == id
                 && models.IsActive == true
                 && models.IsDeleted == false
                 select models).FirstOrDefault();

            if (company != null)
            {
                //Mark the record as deleted
                company.IsDeleted = true;
                this.db.SaveChanges();
            }
        }
         /// <summary>
        ///     Deletes a record by setting a IsDeleted flag
        /// </summary>
        /// <param name="guid">Guid - guid of the record to delete</param>
        public void DeleteObject(Guid guid)
        {
            // Same soft delete keyed on RowGuid.
            var company =
                (from models in this.db.Companies
                 where
                 models.RowGuid == guid
                 && models.IsActive == true
                 && models.IsDeleted == false
                 select models).FirstOrDefault();

            if (company != null)
            {
                //Mark the record as deleted
                company.IsDeleted = true;
                this.db.SaveChanges();
            }
        }
        
        /// <summary>
        ///     Determines whether a particular record already exists
        /// </summary>
        public bool HasDuplicate(BusinessEntities.Entities.Company.Company value)
        {
            // Matches on Name alone among active, undeleted rows, so a name held only by an
            // inactive or deleted company does not count as a duplicate. An existing company
            // matches its own row, so checking it against itself returns true.
            var company =
                (from models in this.db.Companies
                 where
                  models.Name == value.Name
                  && models.IsActive == true
                  && models.IsDeleted == false
                 select models).FirstOrDefault();

            return company != null;
        }
        /// <summary>
        ///     Gets thea Logo 
        /// </summary>
        /// <returns>byte[]</returns>
        public byte[] LoadImageById(int id)
        {
            // The inner join to CompanyTypes means the image belongs to the company's type, and
            // companies that share a type get the same bytes. Only IsDeleted is checked, so
            // inactive companies still match. Returns null when no row matches.
            return (from models in this.db.Companies
                        join types in this.db.CompanyTypes on models.CompanyTypeID equals types.CompanyTypeID
                        where models.CompanyID == id
                        && models.IsDeleted == false
                        select types.Image).FirstOrDefault();
        }
        #endregion
    }
}
