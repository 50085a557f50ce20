/*
 * Converts Reproduced between its data-access and business-entity forms both ways. Two overloads
 * return a new object, and two fill a supplied result, with includeKey defaulting to false.
 */
using IDAL = BugTracker.DataAccess.Data;
using BEL = BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.BusinessLogic.Issue {
	public interface IReproducedMapper {
	
		IDAL.Reproduced Map(BEL.Reproduced value);
		BEL.Reproduced Map(IDAL.Reproduced value);
		
		void Map(IDAL.Reproduced result, BEL.Reproduced value, bool includeKey = false);
		void Map(BEL.Reproduced result, IDAL.Reproduced value, bool includeKey = false);
	}
}
