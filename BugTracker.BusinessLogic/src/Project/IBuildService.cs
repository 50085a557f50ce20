/*
 * Build data-service contract, an empty specialization of IDataService for Build.
 */
using BugTracker.Core.Infrastructure.Interfaces;

namespace BugTracker.BusinessLogic.Project
{
    public interface IBuildService : IDataService<BusinessEntities.Entities.Project.Build>
    {
    }
}
