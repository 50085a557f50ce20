/*
 * Converts IssueStatusType between its data-access and business-entity forms both ways. Two
 * overloads return a new object, and two write onto a supplied result with includeKey defaulting
 * to false.
 */
using IDAL = BugTracker.DataAccess.Data;
using BEL = BugTracker.BusinessEntities.Entities.Issue;

namespace BugTracker.BusinessLogic.Issue {
	public interface IIssueStatusTypeMapper {
	
		IDAL.IssueStatusType Map(BEL.IssueStatusType value);
		BEL.IssueStatusType Map(IDAL.IssueStatusType value);
		
		void Map(IDAL.IssueStatusType result, BEL.IssueStatusType value, bool includeKey = false);
		void Map(BEL.IssueStatusType result, IDAL.IssueStatusType value, bool includeKey = false);
	}
}
