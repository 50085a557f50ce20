/*
 * Converts PlatformType between its data-access and business-entity forms in both directions. Two
 * overloads return a new object, and two fill a supplied result, with includeKey defaulting to
 * false.
 */
using IDAL = BugTracker.DataAccess.Data;
using BEL = BugTracker.BusinessEntities.Entities.Project;

namespace BugTracker.BusinessLogic.Project {
	public interface IPlatformTypeMapper {
	
		IDAL.PlatformType Map(BEL.PlatformType value);
		BEL.PlatformType Map(IDAL.PlatformType value);
		
		void Map(IDAL.PlatformType result, BEL.PlatformType value, bool includeKey = false);
		void Map(BEL.PlatformType result, IDAL.PlatformType value, bool includeKey = false);
	}
}
