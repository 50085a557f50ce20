/*
 * Reads and writes resolution-type rows through a shared entity context, using the mapper to
 * convert each row to and from the business entity. Every query leaves out rows flagged IsDeleted,
 * so DeleteObject is a soft delete that hides a row from all later reads. MakeInactive only clears
 * IsActive, which hides the row from Load and LoadImageById but not from the other reads. The
 * paging methods take a total count first and then skip and take one page. The sortable and
 * searchable variants build Dynamic LINQ strings, passing caller column names through ColumnName
 * and SortDirection so that only a real property name and a fixed direction word enter the
 * expression. Each write saves at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;

using BugTracker.BusinessEntities.Entities.Issue;

using BugTracker.DataAccess.Data;

using BugTracker.Core;
using BugTracker.Core.Infrastructure;
using BugTracker.Core.Infrastructure.Interfaces;

using IssueResolutionType = BugTracker.BusinessEntities.Entities.Issue.IssueResolutionType;


namespace BugTracker.BusinessLogic.Issue
{
    /// <summary>
    /// Service class for managing the system IssueResolutionTypes
    /// </summary>
    public class IssueResolutionTypeService : IIssueResolutionTypeService, IDataService<IssueResolutionType>
    { // SERVICE CLASS
        #region Class Variables
        /// <summary>
        /// Shared by every method: queries run against it and each write ends with its SaveChanges,
        /// so this one instance holds the tracked rows for the service.
        /// </summary>
        private BugTrackerEntities db = null;
        /// <summary>
        /// Converts in both directions: Map of a data row gives the business entity, Map of a
        /// business entity gives a new data row, and the three-argument Map copies values onto an
        /// existing tracked row.
        /// </summary>
        private IIssueResolutionTypeMapper mapper = null;
        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="IssueResolutionTypeService"/> class.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="mapper">The mapper.</param>
        public IssueResolutionTypeService(BugTrackerEntities db, IssueResolutionTypeMapper mapper)
        { // CONSTRUCTOR
            // Both dependencies are required, and failing here means no later method has to check
            // them for null.
            if (db == null) { throw new ArgumentNullException("db"); }
            if (mapper == null) { throw new ArgumentNullException("mapper"); }
            this.db = db;
            this.mapper = mapper;
        }


        #region Public Methods
        /// <summary>
        /// Gets a collection containing all the Entites.
        /// </summary>
        /// <returns>
        /// The collection of saved Entites.
        /// </returns>
        public IList<IssueResolutionType> Load()
        { // METHOD
            IList<IssueResolutionType> valueList = null;

            // Keeps only active, not-deleted rows. The query runs when the foreach enumerates it,
            // and an empty table gives an empty list.
            var dataItems = from models in db.IssueResolutionTypes where models.IsActive == true && models.IsDeleted == false select models;
            if (dataItems != null)
            { // DATA FOUND
                valueList = new List<IssueResolutionType>();
                foreach (var dataItem in dataItems) { valueList.Add(mapper.Map(dataItem)); }
            } // DATA FOUND

            return valueList;
        } // METHOD


        /// <summary>
        /// Gets a complete lookup collection of the Entity.
        /// </summary>
        /// <returns>
        /// The complete collection of Entites.
        /// </returns>
        public IList<IssueResolutionType> LoadIncludeInactive()
        { // METHOD
            IList<IssueResolutionType> valueList = null;

            // Keeps inactive rows and drops only soft-deleted ones, which is the same filter Count
            // uses.
            var dataItems = from models in db.IssueResolutionTypes where models.IsDeleted == false select models;
            if (dataItems != null)
            { // DATA FOUND
                valueList = new List<IssueResolutionType>();
                foreach (var dataItem in dataItems) { valueList.Add(mapper.Map(dataItem)); }
            } // DATA FOUND

            return valueList;
        }  // METHOD


        /// <summary>
        /// Gets a collection containing a paged option of all the Entites.
        /// </summary>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="count">The count.</param>
        /// <returns>
        /// The collection of saved Entites.
        /// </returns>
        public IList<IssueResolutionType> Page(int pageIndex, int pageSize, out int count)
        { // METHOD
            IList<IssueResolutionType> valueList = null;

            // The total covers every not-deleted row, not just this page, so a caller can work out
            // the number of pages.
            count = Count();

            // Ordering by ID gives Skip a stable order. With pageIndex 2 and pageSize 10 this
            // skips 20 rows and returns rows 21 to 30. The index is zero-based, and a page past
            // the end returns an empty list.
            var dataItems = (from models in db.IssueResolutionTypes where models.IsDeleted == false orderby models.IssueResolutionTypeID select models).Skip(pageIndex * pageSize).Take(pageSize);
            if (dataItems != null)
            { // DATA FOUND
                valueList = new List<IssueResolutionType>();
                foreach (var dataItem in dataItems) { valueList.Add(mapper.Map(dataItem)); }
            } // DATA FOUND

            return valueList;
        } // METHOD


        /// <summary>
        /// Gets a collection containing a paged option of all the Entites.
        /// </summary>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortColumn">The sortColumn</param>
        /// <param name="sortDirection">The sortDirection</param>
        /// <param name="count">The count.</param>
        /// <returns>
        /// The collection of saved Entites.
        /// </returns>
        public IList<IssueResolutionType> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        { // METHOD
            IList<IssueResolutionType> valueList = null;
            // The count is taken without any search filter, the same as in Page.
            count = Count();

            var query = from models in db.IssueResolutionTypes where models.IsDeleted == false select models;
            // Builds a Dynamic LINQ ordering string in which "it" is the current row. For example,
            // sortColumn " name " and sortDirection "desc" give "it.Name descending". An empty
            // direction leaves only the column, which sorts ascending. An unknown column or
            // direction throws ArgumentException before the query runs.
            var dataItems = query.OrderBy("it." + ColumnName(query, sortColumn, "sortColumn") + " " + SortDirection(sortDirection)).Skip(pageIndex * pageSize).Take(pageSize);
            if (dataItems != null)
            { // DATA FOUND
                valueList = new List<IssueResolutionType>();
                foreach (var dataItem in dataItems) { valueList.Add(mapper.Map(dataItem)); }
            } // DATA FOUND

            return valueList;
        } // METHOD


        /// <summary>
        /// Gets a collection containing a paged option of all the Entites in a search.
        /// </summary>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortColumn">The sortColumn</param>
        /// <param name="sortDirection">The sortDirection</param>
        /// <param name="whereColumn">The whereColumn</param>
        /// <param name="whereClause">The search text.</param>
        /// <param name="count">The count.</param>
        /// <returns>
        /// The collection of saved Entites.
        /// </returns>
        public IList<IssueResolutionType> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        { // METHOD
            IList<IssueResolutionType> valueList = null;
            var query = from models in db.IssueResolutionTypes where models.IsDeleted == false select models;
            // The search text is bound as parameter @0 rather than joined into the string.
            // Matching is exact equality on the chosen column, not a contains search.
            var filtered = query.Where("it." + ColumnName(query, whereColumn, "whereColumn") + " = @0", whereClause);
            // Unlike Page and PageSort, this counts the filtered rows, so the count matches the
            // size of the search result.
            count = filtered.Count();
            // Ordering and paging are applied to the filtered query. The sort column is still
            // checked against the row type through query.
            var dataItems = filtered.OrderBy("it." + ColumnName(query, sortColumn, "sortColumn") + " " + SortDirection(sortDirection)).Skip(pageIndex * pageSize).Take(pageSize);
            if (dataItems != null)
            {
                valueList = new List<IssueResolutionType>();
                foreach (var dataItem in dataItems) { valueList.Add(mapper.Map(dataItem)); }
            }

            return valueList;
        } // METHOD



        /// <summary>
        /// Gets the specified Entity
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>
        /// A Entity object
        /// </returns>
        public IssueResolutionType LoadById(int id)
        { // METHOD
            // Returns null when no row has this ID or the row is soft-deleted; inactive rows are
            // still returned.
            var dataItem = (from models in db.IssueResolutionTypes where models.IssueResolutionTypeID == id && models.IsDeleted == false select models).FirstOrDefault();
            return dataItem != null ? mapper.Map(dataItem) : null;
        } // METHOD


        /// <summary>
        /// Loads a IssueResolutionType for Guid.
        /// </summary>
        /// <param name="guid">The guid.</param>
        /// <returns>
        /// A IssueResolutionType object
        /// </returns>
        public IssueResolutionType LoadByGuid(Guid guid)
        { // METHOD
            // Same as LoadById but looks the row up by RowGuid.
            var dataItem = (from models in db.IssueResolutionTypes where models.RowGuid == guid && models.IsDeleted == false select models).FirstOrDefault();
            return dataItem != null ? mapper.Map(dataItem) : null;
        } // METHOD


        /// <summary>
        /// Counts Entities used for PageSort
        /// </summary>
        /// <returns>
        /// A int object
        /// </returns>
        public int Count()
        { // METHOD
            return (from models in db.IssueResolutionTypes where models.IsDeleted == false select models).Count();
        } // METHOD


        /// <summary>
        /// Counts entities used for PageSort on entities that are inactivcated
        /// </summary>
        /// <returns>
        /// A int object
        /// </returns>
        public int CountIncludeInactive()
        { // METHOD
            // Uses the same not-deleted filter as Count, so both return the same number.
            return (from models in db.IssueResolutionTypes where models.IsDeleted == false select models).Count();
        } // METHOD


        /// <summary>
        /// Determines whether the specified Entity has changed.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>
        ///   <c>true</c> if the specified id is changed; otherwise, <c>false</c>.
        /// </returns>
        public bool HasChanged(int id)
        { // METHOD
            // First throws InvalidOperationException when no not-deleted row has this ID. The
            // result is true only when the stored ModifiedOn is later than the current local time.
            DateTime dateTime = (from models in db.IssueResolutionTypes where models.IssueResolutionTypeID == id && models.IsDeleted == false select models.ModifiedOn).First();
            return (dateTime > DateTime.Now);
        } // METHOD


        /// <summary>
        /// Determines whether the specified Entity has changed.
        /// </summary>
        /// <param name="guid">The guid.</param>
        /// <returns>
        ///   <c>true</c> if the specified Entity has changed; otherwise, <c>false</c>.
        /// </returns>
        public bool HasChanged(Guid guid)
        { // METHOD
            // Same lookup and comparison as the ID overload, but looks the row up by RowGuid.
            DateTime dateTime = (from models in db.IssueResolutionTypes where models.RowGuid == guid && models.IsDeleted == false select models.ModifiedOn).First();
            return (dateTime > DateTime.Now);
        } // METHOD


        /// <summary>
        /// Inactivates the object.
        /// </summary>
        /// <param name="value">The value.</param>
        public void MakeInactive(IssueResolutionType value)
        { // METHOD
            // A row that is missing or already deleted is ignored without error. An inactivated
            // row stays visible to LoadIncludeInactive, Page and the counts.
            var data = (from models in db.IssueResolutionTypes where models.IssueResolutionTypeID == value.IssueResolutionTypeID && models.IsDeleted == false select models).FirstOrDefault();

            if (data != null)
            { // DATA FOUND
                data.IsActive = false;
                db.SaveChanges();
            } // DATA FOUND
        } // METHOD


        /// <summary>
        /// Inserts the entity.
        /// </summary>
        /// <param name="value">The value.</param>
        public void InsertObject(IssueResolutionType value)
        { // METHOD
            // Map turns the business entity into a new data row. HasDuplicate is a separate method
            // and is not called here.
            db.IssueResolutionTypes.AddObject(mapper.Map(value));
            db.SaveChanges();
        } // METHOD


        /// <summary>
        /// Updates the entity.
        /// </summary>
        /// <param name="value">The value.</param>
        public void UpdateObject(IssueResolutionType value)
        { // METHOD
            // First throws InvalidOperationException when no not-deleted row has this ID, so
            // updating a missing or deleted row fails instead of doing nothing.
            var data = (from models in db.IssueResolutionTypes where models.IssueResolutionTypeID == value.IssueResolutionTypeID && models.IsDeleted == false select models).First();
            if (data != null)
            { // DATA FOUND
                // Copies the values onto the tracked row, so SaveChanges writes an update instead
                // of adding a new row.
                mapper.Map(value, data, false);
                db.SaveChanges();
            } // DATA FOUND
        } // METHOD


        /// <summary>
        /// Deletes the entity.
        /// </summary>
        /// <param name="value">The value.</param>
        public void DeleteObject(IssueResolutionType value)
        { // METHOD
            // Setting IsDeleted hides the row from every query in this service, including later
            // deletes, so a second call finds nothing and does nothing.
            var data = (from models in db.IssueResolutionTypes where models.IssueResolutionTypeID == value.IssueResolutionTypeID && models.IsDeleted == false select models).FirstOrDefault();

            if (data != null)
            { // DATA FOUND
                data.IsDeleted = true;
                db.SaveChanges();
            } // DATA FOUND
        } // METHOD


        /// <summary>
        /// Deletes the object.
        /// </summary>
        /// <param name="id">The id.</param>
        public void DeleteObject(int id)
        { // METHOD
            // Same soft delete, but finds the row by ID and needs no business entity.
            var data = (from models in db.IssueResolutionTypes where models.IssueResolutionTypeID == id && models.IsDeleted == false select models).FirstOrDefault();
            if (data != null)
            { // DATA FOUND
                data.IsDeleted = true;
                db.SaveChanges();
            } // DATA FOUND
        } // METHOD


        /// <summary>
        /// Deletes the object.
        /// </summary>
        /// <param name="guid">The guid.</param>
        public void DeleteObject(Guid guid)
        { // METHOD
            // Same soft delete, but finds the row by RowGuid.
            var data = (from models in db.IssueResolutionTypes where models.RowGuid == guid && models.IsDeleted == false select models).FirstOrDefault();
            if (data != null)
            { // DATA FOUND
                data.IsDeleted = true;
                db.SaveChanges();
            } // DATA FOUND
        } // METHOD


        /// <summary>
        /// Checks to see if a duplicate row exists. True returns a duplicate exists.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        ///   <c>true</c> if [has duplicate] [the specified value]; otherwise, <c>false</c>.
        /// </returns>
        public bool HasDuplicate(IssueResolutionType value)
        { // METHOD
            // Matches on Name among not-deleted rows, inactive ones included. The ID is not
            // compared, so the entity's own saved row also counts as a duplicate.
            var valueItem = (from models in db.IssueResolutionTypes where models.Name == value.Name && models.IsDeleted == false select models).FirstOrDefault();

            return valueItem != null;
        } // METHOD


        /// <summary>
        /// Loads the image by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public byte[] LoadImageById(int id)
        { // METHOD
            // Returns the Image of an active, not-deleted row, or null when no such row matches.
            return (from models in db.IssueResolutionTypes where models.IssueResolutionTypeID == id && models.IsActive == true && models.IsDeleted == false select models.Image).FirstOrDefault();
        } // METHOD
        #endregion


        /// <summary>
        /// Resolves a caller-supplied column against T's public instance properties, ignoring case
        /// and surrounding spaces, and returns the property's declared name. For example,
        /// "issueresolutiontypeid" becomes "IssueResolutionTypeID". A null, empty or unknown name
        /// throws ArgumentException naming paramName.
        /// </summary>
        private static string ColumnName<T>(IQueryable<T> query, string column, string paramName)
        {
            PropertyInfo property = string.IsNullOrEmpty(column) ? null : typeof(T).GetProperty(column.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null) { throw new ArgumentException("Unknown column.", paramName); }
            return property.Name;
        }


        /// <summary>
        /// Maps ASC or ASCENDING and DESC or DESCENDING, in any case, to the Dynamic LINQ direction
        /// words. Null or blank becomes an empty string, and anything else throws
        /// ArgumentException.
        /// </summary>
        private static string SortDirection(string direction)
        {
            string value = direction == null ? string.Empty : direction.Trim();
            switch (value.ToUpperInvariant())
            {
                case "": return string.Empty;
                case "ASC": case "ASCENDING": return "ascending";
                case "DESC": case "DESCENDING": return "descending";
                default: throw new ArgumentException("Unknown sort direction.", "sortDirection");
            }
        }
    } // SERVICE CLASS
}
