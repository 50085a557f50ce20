/*
 * Binds IDataService to the Reproduced business entity without declaring further members.
 */
using BugTracker.Core.Infrastructure.Interfaces;

namespace BugTracker.BusinessLogic.Issue
{
    public interface IReproducedService : IDataService<BusinessEntities.Entities.Issue.Reproduced>
    {
    }
}
