/*
 * Declares paged ProjectDetail retrieval with the sort given as a separate column and direction.
 * PageSort returns an unfiltered page, and PageSortWhere adds a where column and clause; both
 * report a count through an out parameter.
 */
using System.Collections.Generic;

namespace BugTracker.BusinessLogic.Project.ProjectDetail
{
    public interface IProjectDetailService
    {
        IList<BusinessEntities.Entities.Project.ProjectDetail> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count);
        IList<BusinessEntities.Entities.Project.ProjectDetail> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count);
    }
}
