/*
 * Project data-service contract; all operations are inherited from IDataService over Project.
 */
using BugTracker.Core.Infrastructure.Interfaces;

namespace BugTracker.BusinessLogic.Project
{
    public interface IProjectService : IDataService<BusinessEntities.Entities.Project.Project>
    {
    }
}
