/*
 * Extends the generic IDataService contract for WorkLog with PageSortWhere. That method takes a
 * where clause and a separate whereParam plus a sort expression, returns one page, and reports a
 * count through an out parameter.
 */
using System.Collections.Generic;
using BugTracker.BusinessEntities.Entities.WorkLog;
using BugTracker.Core.Infrastructure.Interfaces;

namespace BugTracker.BusinessLogic.WorkLog
{
    public interface IWorkLogService : IDataService<BugTracker.BusinessEntities.Entities.WorkLog.WorkLog>
    {
        IList<BusinessEntities.Entities.WorkLog.WorkLog> PageSortWhere(int pageIndex, int pageSize, string whereClause, string whereParam, string sortExpression, out int count);
    }
}
