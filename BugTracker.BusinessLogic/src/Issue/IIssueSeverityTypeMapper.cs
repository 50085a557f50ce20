/*
 * Converts IssueSeverityType between its data-access and business-entity forms in both directions.
 * Two overloads return a new object, and two write onto a supplied result with includeKey
 * defaulting to false.
 */
using IDAL = BugTracker.DataAccess.Data;
using BEL = BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.BusinessLogic.Issue {
	public interface IIssueSeverityTypeMapper {
	
		IDAL.IssueSeverityType Map(BEL.IssueSeverityType value);
		BEL.IssueSeverityType Map(IDAL.IssueSeverityType value);
		
		void Map(IDAL.IssueSeverityType result, BEL.IssueSeverityType value, bool includeKey = false);
		void Map(BEL.IssueSeverityType result, IDAL.IssueSeverityType value, bool includeKey = false);
	}
}
