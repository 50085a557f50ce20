/*
 * Declares paged, sorted WorkLogDetail retrieval filtered by a where clause plus a separate
 * whereParam, reporting a count through an out parameter.
 */
using System.Collections.Generic;
using BugTracker.BusinessEntities.Entities.WorkLog;

namespace BugTracker.BusinessLogic.WorkLog
{
    public interface IWorkLogDetailService
    {
        IList<WorkLogDetail> PageSortWhere(int pageIndex, int pageSize, string whereClause, string whereParam, string sortExpression, out int count);
    }
}
