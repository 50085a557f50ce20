/*
 * Converts WorkLog between its data-access and business-entity forms both ways. Two overloads
 * return a new object, and two fill a supplied result with includeKey defaulting to false.
 */
using IDAL = BugTracker.DataAccess.Data;
using BEL = BugTracker.BusinessEntities.Entities.WorkLog;

namespace BugTracker.BusinessLogic.WorkLog {
	public interface IWorkLogMapper {
	
		IDAL.WorkLog Map(BEL.WorkLog value);
		BEL.WorkLog Map(IDAL.WorkLog value);
		
		void Map(IDAL.WorkLog result, BEL.WorkLog value, bool includeKey = false);
		void Map(BEL.WorkLog result, IDAL.WorkLog value, bool includeKey = false);
	}
}
