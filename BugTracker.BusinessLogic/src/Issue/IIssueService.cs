/*
 * Extends the generic IDataService contract for Issue with PageSortWhere, which returns one page
 * of issues filtered by a where clause and sorted by an expression, and reports a count through an
 * out parameter.
 */
using System.Collections.Generic;
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.Core.Infrastructure.Interfaces;

namespace BugTracker.BusinessLogic.Issue
{
    public interface IIssueService : IDataService<BugTracker.BusinessEntities.Entities.Issue.Issue>
    {
        IList<BusinessEntities.Entities.Issue.Issue> PageSortWhere(int pageIndex, int pageSize, string whereClause, string sortExpression, out int count);
    }
}
