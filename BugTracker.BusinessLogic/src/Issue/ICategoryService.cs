/*
 * Category data-service contract; every member comes from IDataService closed over Category.
 */
using BugTracker.Core.Infrastructure.Interfaces;

namespace BugTracker.BusinessLogic.Issue
{
    public interface ICategoryService : IDataService<BusinessEntities.Entities.Issue.Category>
    {
    }
}
