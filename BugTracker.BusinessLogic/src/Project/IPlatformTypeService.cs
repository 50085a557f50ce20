/*
 * Adds LoadImageById to the generic IDataService contract for PlatformType; it returns a byte
 * array for an integer id.
 */
using BugTracker.BusinessEntities.Entities.Project;
using BugTracker.Core.Infrastructure.Interfaces; 

namespace BugTracker.BusinessLogic.Project {

	public interface IPlatformTypeService : IDataService<PlatformType> {
	
		byte[] LoadImageById(int id);

	}
}
