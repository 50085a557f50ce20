using BugTracker.DataAccess.Data;
namespace BugTracker.BusinessLogic.Issue
{
    #region For Mapper

    /// <summary>
    /// For Mapper
    /// </summary>
    public interface ICategoryMapper
    {
        /// <summary>
        /// Builds a data-layer category from a business category.
        /// </summary>
        DataAccess.Data.Category Map(BusinessEntities.Entities.Issue.Category value);

        BusinessEntities.Entities.Issue.Category Map(DataAccess.Data.Category value);

        /// <summary>
        /// Fills an existing business category. The key is copied only when includeKey is true.
        /// </summary>
        void Map(DataAccess.Data.Category result, BusinessEntities.Entities.Issue.Category value, bool includeKey = false);

        void Map(BusinessEntities.Entities.Issue.Category result, DataAccess.Data.Category value, bool includeKey = false);
    }

    #endregion
}
