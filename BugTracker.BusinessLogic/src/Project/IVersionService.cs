/*
 * Version data-service contract: IDataService for the Project Version entity, nothing added.
 */
using BugTracker.Core.Infrastructure.Interfaces;

namespace BugTracker.BusinessLogic.Project
{
    public interface IVersionService : IDataService<BusinessEntities.Entities.Project.Version>
    {
    }
}
