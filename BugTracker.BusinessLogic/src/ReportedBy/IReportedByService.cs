/*
 * ReportedBy data-service contract, inheriting every member from IDataService over ReportedBy.
 */
using BugTracker.Core.Infrastructure.Interfaces;

namespace BugTracker.BusinessLogic.ReportedBy
{
    public interface IReportedByService : IDataService<BusinessEntities.Entities.ReportedBy.ReportedBy>
    {
    }
}
