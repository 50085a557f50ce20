/*
 * Converts Build between its data-access and business-entity forms both ways. Two overloads return
 * a new object, and two fill a supplied result with includeKey defaulting to false.
 */
using IDAL = BugTracker.DataAccess.Data;
using BEL = BugTracker.BusinessEntities.Entities.Project;

namespace BugTracker.BusinessLogic.Project {
	public interface IBuildMapper {
	
		IDAL.Build Map(BEL.Build value);
		BEL.Build Map(IDAL.Build value);
		
		void Map(IDAL.Build result, BEL.Build value, bool includeKey = false);
		void Map(BEL.Build result, IDAL.Build value, bool includeKey = false);
	}
}
