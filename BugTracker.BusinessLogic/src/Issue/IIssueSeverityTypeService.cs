/*
 * Adds LoadImageById to the generic IDataService contract for IssueSeverityType; it returns a byte
 * array for an integer id.
 */
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.Core.Infrastructure.Interfaces; 

namespace BugTracker.BusinessLogic.Issue {

	public interface IIssueSeverityTypeService : IDataService<IssueSeverityType> {
	
		byte[] LoadImageById(int id);

	}
}
