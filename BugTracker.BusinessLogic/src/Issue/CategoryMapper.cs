/*
 * Converts categories between the business entity and the data-access entity over seven fields:
 * the key, the name, the active and deleted flags, RowGuid and the two timestamps. The returning
 * overloads build a new object of the other type. The void overloads copy between two existing
 * objects, with the key copied only on request.
 */
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.DataAccess.Data;

namespace BugTracker.BusinessLogic.Issue
{
    #region Class :  CategoryMapper

    /// <summary>
    /// Map service class between the model Entity and the Business Entity
    /// </summary>
    /// <remarks>
    /// Model:Category
    /// </remarks>
    public class CategoryMapper : ICategoryMapper
    {

        #region IMapperBase<Category> Members

        /// <summary>
        /// Builds a new data-access category carrying the business category's key and fields. The
        /// reverse overload below mirrors it.
        /// </summary>
        public DataAccess.Data.Category Map(BugTracker.BusinessEntities.Entities.Issue.Category value)
        {
            return new DataAccess.Data.Category
            {
                CategoryID = value.CategoryID
                , Name = value.Name
				, IsActive = value.IsActive
				, IsDeleted = value.IsDeleted
				, RowGuid = value.RowGuid
				, CreatedOn = value.CreatedOn
				, ModifiedOn = value.ModifiedOn
            };
        }


        public BugTracker.BusinessEntities.Entities.Issue.Category Map(DataAccess.Data.Category value)
        {
            return new BugTracker.BusinessEntities.Entities.Issue.Category
            {
                CategoryID = value.CategoryID
                , Name = value.Name
				, IsActive = value.IsActive
				, IsDeleted = value.IsDeleted
				, RowGuid = value.RowGuid
				, CreatedOn = value.CreatedOn
				, ModifiedOn = value.ModifiedOn
            };
        }


        /// <summary>
        /// Copies from the data-access result onto the business value, so here the second argument
        /// is the one written. CategoryID moves only when includeKey is true.
        /// </summary>
        public void Map(DataAccess.Data.Category result, BugTracker.BusinessEntities.Entities.Issue.Category value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.CategoryID = result.CategoryID;
            }

			value.Name = result.Name;
			value.IsActive = result.IsActive;
			value.IsDeleted = result.IsDeleted;
			value.RowGuid = result.RowGuid;
			value.CreatedOn = result.CreatedOn;
			value.ModifiedOn = result.ModifiedOn;
		}

        /// <summary>
        /// Copies from the business result onto the data-access value, again writing the second
        /// argument. With includeKey false, the value's CategoryID stays as it was.
        /// </summary>
        public void Map(BugTracker.BusinessEntities.Entities.Issue.Category result, DataAccess.Data.Category value, bool includeKey = false)
        {
            if (includeKey)
            {
                value.CategoryID = result.CategoryID;
            }

			value.Name = result.Name;
			value.IsActive = result.IsActive;
			value.IsDeleted = result.IsDeleted;
			value.RowGuid = result.RowGuid;
			value.CreatedOn = result.CreatedOn;
			value.ModifiedOn = result.ModifiedOn;
		}

        #endregion
    }
    #endregion
}
