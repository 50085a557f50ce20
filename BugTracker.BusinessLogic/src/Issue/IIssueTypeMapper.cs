/*
 * Converts IssueType between its data-access and business-entity forms both ways. Two overloads
 * return a new object, and two fill a supplied result, with includeKey defaulting to false.
 */
using IDAL = BugTracker.DataAccess.Data;
using BEL = BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.BusinessLogic.Issue {
	public interface IIssueTypeMapper {
	
		IDAL.IssueType Map(BEL.IssueType value);
		BEL.IssueType Map(IDAL.IssueType value);
		
		void Map(IDAL.IssueType result, BEL.IssueType value, bool includeKey = false);
		void Map(BEL.IssueType result, IDAL.IssueType value, bool includeKey = false);
	}
}
