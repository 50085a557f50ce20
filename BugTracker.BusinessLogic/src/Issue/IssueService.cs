/*
 * Serves issues from the BugTrackerEntities context as business objects. It filters on the
 * IsActive and IsDeleted flags, and every row read is converted by the issue mapper. Reads, counts
 * and paging queries run against db.Issues and map each returned row one by one. Writes look up
 * the tracked row first, change it, then call SaveChanges on the same context. Deletion only sets
 * IsDeleted. The sort and filter overloads build System.Linq.Dynamic.Core expressions from caller
 * strings, after checking column names against the data Issue's public properties through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.DataAccess.Data;
using System.Linq.Dynamic.Core;

namespace BugTracker.BusinessLogic.Issue
{
    public class IssueService : IIssueService, BugTracker.Core.Infrastructure.Interfaces.IDataService<BugTracker.BusinessEntities.Entities.Issue.Issue>
    {
        #region Private Fields
        /// <summary>
        /// Context and mapper are set once in the constructor and are never null afterwards. Every
        /// query and save in this class goes through this one context.
        /// </summary>
        private BugTrackerEntities db = null;
        private IIssueMapper mapper = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Both arguments are required; passing null for either throws ArgumentNullException naming
        /// that parameter.
        /// </summary>
        public IssueService(BugTrackerEntities db, IssueMapper mapper)
        {
            if (db == null) throw new ArgumentNullException("db");
            if (mapper == null) throw new ArgumentNullException("mapper");
            this.db = db;
            this.mapper = mapper;
        }
        #endregion

        #region CRUD
        /// <summary>
        /// Returns list of all active Issues
        /// </summary>
        /// <returns></returns>
        public IList<BugTracker.BusinessEntities.Entities.Issue.Issue> Load()
        {
            IList<BugTracker.BusinessEntities.Entities.Issue.Issue> returnModels = null;
            var returnData = db.Issues.Where(models => models.IsActive == true && models.IsDeleted == false);
            if (returnData != null)
            {
                returnModels = new List<BugTracker.BusinessEntities.Entities.Issue.Issue>();
                // Enumerating the query runs it against the database. Each row is then converted
                // by the mapper, so the list holds business objects; it is empty when no issue is
                // active.
                foreach (var item in returnData)
                {
                    returnModels.Add(mapper.Map(item));
                }
            }
            return returnModels;
        }

        /// <summary>
        /// Returns list of all Issues including inactive only excluding deleted
        /// </summary>
        /// <returns></returns>
        public IList<BugTracker.BusinessEntities.Entities.Issue.Issue> LoadIncludeInactive()
        {
            IList<BugTracker.BusinessEntities.Entities.Issue.Issue> returnModels = null;
            var returnData = db.Issues.Where(models => models.IsDeleted == false);
            if (returnData != null)
            {
                returnModels = new List<BugTracker.BusinessEntities.Entities.Issue.Issue>();
                foreach (var item in returnData)
                {
                    returnModels.Add(mapper.Map(item));
                }
            }
            return returnModels;
        }

        /// <summary>
        /// Returns list of active Issues
        /// </summary>
        /// <returns></returns>
        public IList<BugTracker.BusinessEntities.Entities.Issue.Issue> Page(int pageIndex, int pageSize, out int count)
        {
            IList<BugTracker.BusinessEntities.Entities.Issue.Issue> returnModels = null;
            // The total counts every active issue, not only the rows on the returned page.
            count = Count();
            // Paging is zero-based and in IssueID order. For example, pageIndex 2 with pageSize 10
            // skips 20 rows and returns the 21st to 30th active issues.
            var returnData = db.Issues.Where(models => models.IsActive == true && models.IsDeleted == false).OrderBy(models => models.IssueID).Skip(pageIndex * pageSize).Take(pageSize);
            if (returnData != null)
            {
                returnModels = new List<BugTracker.BusinessEntities.Entities.Issue.Issue>();
                foreach (var item in returnData)
                {
                    returnModels.Add(mapper.Map(item));
                }
            }
            return returnModels;
        }

        /// <summary>
        /// Returns list of all active Issues
        /// </summary>
        /// <returns></returns>
        public IList<BugTracker.BusinessEntities.Entities.Issue.Issue> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<BugTracker.BusinessEntities.Entities.Issue.Issue> returnModels = null;
            count = Count();
            // Called only for its check: it throws ArgumentException unless sortColumn names a
            // public property path of the data Issue. Its return value is not used.
            ColumnType(sortColumn);
            // Builds a Dynamic LINQ ordering such as "it.Name desc" from sortColumn "Name" and
            // sortDirection "desc". An empty direction leaves only the column, which sorts
            // ascending.
            var returnData = db.Issues.Where(models => models.IsActive == true && models.IsDeleted == false).OrderBy("it." + sortColumn + " " + SortDirection(sortDirection)).Skip(pageIndex * pageSize).Take(pageSize);
        
            if (returnData != null)
            {
                returnModels = new List<BugTracker.BusinessEntities.Entities.Issue.Issue>();
                foreach (var item in returnData)
                {
                    returnModels.Add(mapper.Map(item));
                }
            }
            return returnModels;
        }

        /// <summary>
        /// Returns list of all active Issues
        /// </summary>
        /// <returns></returns>
        public IList<BugTracker.BusinessEntities.Entities.Issue.Issue> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<BugTracker.BusinessEntities.Entities.Issue.Issue> returnModels = null;
            // Parses the filter text as a literal of the where column's type. For example,
            // whereColumn "IssueID" with whereClause "42" yields the integer 42. A text column
            // needs a quoted literal in the text.
            object whereValue = LiteralValue(ColumnType(whereColumn), whereClause);
            ColumnType(sortColumn);
            // The value is passed as parameter @0 rather than spliced into the expression, so only
            // the validated column name becomes part of the predicate text.
            var filtered = db.Issues.Where(models => models.IsActive == true && models.IsDeleted == false).Where("it." + whereColumn + " = @0", whereValue);
            // Unlike PageSort, the count here reflects the filter, taken before paging is applied.
            count = filtered.Count();
            var returnData = filtered.OrderBy("it." + sortColumn + " " + SortDirection(sortDirection)).Skip(pageIndex * pageSize).Take(pageSize);
            if (returnData != null)
            {
                returnModels = new List<BugTracker.BusinessEntities.Entities.Issue.Issue>();
                foreach (var item in returnData)
                {
                    returnModels.Add(mapper.Map(item));
                }
            }
            return returnModels;
        }

        /// <summary>
        /// Returns Issue by Id
        /// </summary>
        /// <returns></returns>
        public BugTracker.BusinessEntities.Entities.Issue.Issue LoadById(int id)
        {
            // Returns null when the ID is missing, inactive or deleted, because all three
            // conditions share one predicate.
            var returnData = db.Issues.Where(models => models.IssueID == id && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            return returnData != null ? mapper.Map(returnData) : null;
        }

        /// <summary>
        /// Returns Issue by Guid
        /// </summary>
        /// <returns></returns>
        public BugTracker.BusinessEntities.Entities.Issue.Issue LoadByGuid(Guid guid)
        {
            var returnData = db.Issues.Where(models => models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            return returnData != null ? mapper.Map(returnData) : null;
        }

        /// <summary>
        /// Returns the count of all active Issues
        /// </summary>
        /// <returns></returns>
        public int Count()
        {
            return db.Issues.Where(models => models.IsActive == true && models.IsDeleted == false).Count();
        }

        /// <summary>
        /// Returns the count of all Issues including inactive only excluding deleted
        /// </summary>
        /// <returns></returns>
        public int CountIncludeInactive()
        {
            return db.Issues.Where(models => models.IsDeleted == false).Count();
        }

        /// <summary>
        /// Check if object literal has changed
        /// </summary>
        /// <returns></returns>
        public bool HasChanged(int id)
        {
            // First throws when no active, undeleted issue has this ID. The result is true only
            // when the stored ModifiedOn is later than the current local clock.
            return db.Issues.Where(models => models.IssueID == id && models.IsActive == true && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now;
        }

        /// <summary>
        /// Check if object literal has changed
        /// </summary>
        /// <returns></returns>
        public bool HasChanged(Guid guid)
        {
            return db.Issues.Where(models => models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false).Select(models => models.ModifiedOn).First() > DateTime.Now;
        }

        /// <summary>
        /// Inactivate Issue
        /// </summary>
        /// <returns></returns>
        public void MakeInactive(BugTracker.BusinessEntities.Entities.Issue.Issue value)
        {
            // Only an active, undeleted row is changed. A missing or already inactive issue leaves
            // the database untouched and skips SaveChanges.
            var result = db.Issues.Where(models => models.IssueID == value.IssueID && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            if (result != null)
            {
                result.IsActive = false;
                db.SaveChanges();
            }
        }


        /// <summary>
        /// Inserts single record
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public void InsertObject(BugTracker.BusinessEntities.Entities.Issue.Issue value)
        {
            // The mapper builds a new data object that is added to the context; the insert reaches
            // the database on SaveChanges.
            db.Issues.AddObject(mapper.Map(value));
            db.SaveChanges();
        }

        /// <summary>
        /// Updates single record
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public void UpdateObject(BugTracker.BusinessEntities.Entities.Issue.Issue value)
        {
            // First throws when the issue is missing, inactive or deleted, so updating requires an
            // active record.
            var result = db.Issues.Where(models => models.IssueID == value.IssueID && models.IsActive == true && models.IsDeleted == false).First();
            if (result != null)
            {
                // The business values and the tracked row go to the mapper's two-argument
                // overload; SaveChanges then writes whatever it changed on that row.
                mapper.Map(value, result);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes active record
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public void DeleteObject(BugTracker.BusinessEntities.Entities.Issue.Issue value)
        {
            // Soft delete: the row stays in the table with IsDeleted set, and every query here
            // then skips it. Inactive issues are not matched and are left alone.
            var result = db.Issues.Where(models => models.IssueID == value.IssueID && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes active record
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public void DeleteObject(int id)
        {
            var result = db.Issues.Where(models => models.IssueID == id && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes active record by Guid
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public void DeleteObject(Guid guid)
        {
            var result = db.Issues.Where(models => models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            if (result != null)
            {
                result.IsDeleted = true;
                db.SaveChanges();
            }
        }

        #endregion

        public bool HasDuplicate(BugTracker.BusinessEntities.Entities.Issue.Issue value)
        {
            // Compares by Name against active, undeleted issues. An issue already stored under the
            // same name also matches itself.
            var result = db.Issues.Where(models => models.Name == value.Name && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            return result != null;
        }

        public IList<BugTracker.BusinessEntities.Entities.Issue.Issue> PageSortWhere(int pageIndex, int pageSize, string whereClause, string sortExpression, out int count)
        {
            IList<BugTracker.BusinessEntities.Entities.Issue.Issue> returnModels = null;
            // Includes inactive issues. whereClause and sortExpression must be complete Dynamic
            // LINQ texts over the data Issue, such as "IsActive == true" and "Name desc". They are
            // applied as given, without the column checks the other overload performs.
            var filtered = db.Issues.Where(models => models.IsDeleted == false).Where(whereClause);
            count = filtered.Count();
            // The count is taken from the filtered query before ordering and paging.
            var returnData = filtered.OrderBy(sortExpression).Skip(pageIndex * pageSize).Take(pageSize);
            if (returnData != null)
            {
                returnModels = new List<BugTracker.BusinessEntities.Entities.Issue.Issue>();
                foreach (var item in returnData)
                {
                    returnModels.Add(mapper.Map(item));
                }
            }
            return returnModels;
        }

        /// <summary>
        /// Resolves a possibly dotted column path against the data Issue type and returns the type
        /// of the last property. For example, "A.B" looks up A on Issue, then B on the type of A.
        /// </summary>
        private static Type ColumnType(string column)
        {
            Type type = typeof(BugTracker.DataAccess.Data.Issue);
            // A null column becomes an empty string. Its single empty segment matches no property,
            // so it throws like any unknown name.
            foreach (var name in (column ?? string.Empty).Split('.'))
            {
                // Each segment is trimmed and matched case-insensitively, so " issueid" resolves
                // to IssueID.
                var property = type.GetProperty(name.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null) throw new ArgumentException("Unknown column: " + column);
                type = property.PropertyType;
            }
            return type;
        }

        private static string SortDirection(string sortDirection)
        {
            var direction = (sortDirection ?? string.Empty).Trim();
            // Matched case-insensitively, but the trimmed text is returned in its original casing.
            // Only these keywords, or nothing, can reach the ordering string.
            switch (direction.ToLowerInvariant())
            {
                case "":
                case "asc":
                case "ascending":
                case "desc":
                case "descending":
                    return direction;
            }
            // Any other text, including a second expression, is refused before a query is built.
            throw new ArgumentException("Unknown sort direction: " + sortDirection);
        }

        private static object LiteralValue(Type type, string text)
        {
            // Parses the text as a parameterless expression whose result is converted to the
            // column type. Text that cannot be parsed or converted throws from the parser.
            var body = DynamicExpressionParser.ParseLambda(new System.Linq.Expressions.ParameterExpression[0], type, text).Body;
            // Wraps the body in a parameterless lambda, compiles it and invokes it once. The
            // result is the boxed constant used as the @0 filter value.
            return System.Linq.Expressions.Expression.Lambda(body).Compile().DynamicInvoke();
        }

    }
}
