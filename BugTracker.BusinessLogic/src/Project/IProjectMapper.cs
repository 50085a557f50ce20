/*
 * Converts Project between its data-access and business-entity forms both ways. Two overloads
 * return a new object, and two fill a supplied result with includeKey defaulting to false.
 */
using IDAL = BugTracker.DataAccess.Data;
using BEL = BugTracker.BusinessEntities.Entities.Project;

namespace BugTracker.BusinessLogic.Project {
	public interface IProjectMapper {
	
		IDAL.Project Map(BEL.Project value);
		BEL.Project Map(IDAL.Project value);
		
		void Map(IDAL.Project result, BEL.Project value, bool includeKey = false);
		void Map(BEL.Project result, IDAL.Project value, bool includeKey = false);
	}
}
