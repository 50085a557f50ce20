using IDAL = BugTracker.DataAccess.Data;
using BEL = BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.BusinessLogic.Issue {
	/// <summary>
	/// Converts issue priority types between the stored record and the domain object, in both
	/// directions.
	/// </summary>
	public interface IIssuePriorityTypeMapper {
	
		IDAL.IssuePriorityType Map(BEL.IssuePriorityType value);
		BEL.IssuePriorityType Map(IDAL.IssuePriorityType value);
		
		/// <summary>
		/// Copies fields onto an existing domain object; the key is copied only when includeKey is true.
		/// </summary>
		void Map(IDAL.IssuePriorityType result, BEL.IssuePriorityType value, bool includeKey = false);
		void Map(BEL.IssuePriorityType result, IDAL.IssuePriorityType value, bool includeKey = false);
	}
}
