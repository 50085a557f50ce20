/*
 * Declares paged, sorted and filtered IssueDetail retrieval that returns one page and reports a
 * count through an out parameter.
 */
using System.Collections.Generic;
using BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.BusinessLogic.Issue.Details
{
    public interface IIssueDetailService
    {
        IList<IssueDetail> PageSortWhere(int pageIndex, int pageSize, string whereClause, string sortExpression, out int count);
    }
}
