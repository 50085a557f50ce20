/*
 * Converts IssueResolutionType between its data-access and business-entity forms in both
 * directions. Two overloads return a new object, and two write onto a supplied result and take
 * includeKey, which defaults to false.
 */
using IDAL = BugTracker.DataAccess.Data;
using BEL = BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.BusinessLogic.Issue {
	public interface IIssueResolutionTypeMapper {
	
		IDAL.IssueResolutionType Map(BEL.IssueResolutionType value);
		BEL.IssueResolutionType Map(IDAL.IssueResolutionType value);
		
		void Map(IDAL.IssueResolutionType result, BEL.IssueResolutionType value, bool includeKey = false);
		void Map(BEL.IssueResolutionType result, IDAL.IssueResolutionType value, bool includeKey = false);
	}
}
