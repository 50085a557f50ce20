/*
 * Adds LoadImageById to the generic IDataService contract for IssuePriorityType; it returns a byte
 * array for an integer id.
 */
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.Core.Infrastructure.Interfaces; 

namespace BugTracker.BusinessLogic.Issue {

	public interface IIssuePriorityTypeService : IDataService<IssuePriorityType> {
	
		byte[] LoadImageById(int id);

	}
}
