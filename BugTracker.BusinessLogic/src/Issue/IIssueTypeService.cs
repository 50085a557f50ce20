/*
 * Adds LoadImageById to the generic IDataService contract for IssueType; it returns a byte array
 * per id.
 */
using BugTracker.BusinessEntities.Entities.Issue;
using BugTracker.Core.Infrastructure.Interfaces; 

namespace BugTracker.BusinessLogic.Issue {

	public interface IIssueTypeService : IDataService<IssueType> {
	
		byte[] LoadImageById(int id);

	}
}
