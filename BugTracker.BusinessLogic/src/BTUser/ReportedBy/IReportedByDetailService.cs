/*
 * Declares paged, sorted queries over reported-by detail records. Both methods return one page as
 * a list and hand back a count through their out parameter.
 */
using System.Collections.Generic;
using BugTracker.BusinessEntities.Entities.BTUser;
namespace BugTracker.BusinessLogic.BTUser.ReportedBy
{
    #region Start

    #region New Data Service

    public interface IReportedByDetailService
    {
        IList<BusinessEntities.Entities.BTUser.ReportedByDetail> PageSort(int pageIndex, int pageSize, string sortColumn,
                                                                       string sortDirection, out int count);

        /// <summary>
        /// Takes the same paging and sorting arguments as PageSort, and adds whereColumn and
        /// whereClause to narrow the records before the page is cut.
        /// </summary>
        IList<BusinessEntities.Entities.BTUser.ReportedByDetail> PageSortWhere(int pageIndex, int pageSize,
                                                                            string sortColumn, string sortDirection,
                                                                            string whereColumn, string whereClause,
                                                                            out int count);
    }
    #endregion

    #region New Not Touch

    #endregion
    #endregion
}
