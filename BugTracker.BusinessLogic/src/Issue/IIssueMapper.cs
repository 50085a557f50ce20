using BugTracker.DataAccess.Data;
namespace BugTracker.BusinessLogic.Issue
{
    #region For Mapper

    /// <summary>
    /// For Mapper
    /// </summary>
    public interface IIssueMapper
    {
        /// <summary>
        /// Builds a data-layer issue from a business issue.
        /// </summary>
        DataAccess.Data.Issue Map(BusinessEntities.Entities.Issue.Issue value);

        BusinessEntities.Entities.Issue.Issue Map(DataAccess.Data.Issue value);

        /// <summary>
        /// Fills an existing business issue. The key is copied only when includeKey is true.
        /// </summary>
        void Map(DataAccess.Data.Issue result, BusinessEntities.Entities.Issue.Issue value, bool includeKey = false);

        void Map(BusinessEntities.Entities.Issue.Issue result, DataAccess.Data.Issue value, bool includeKey = false);
    }
    #endregion
}
