/*
 * Converts ReportedBy between its data-access and business-entity forms both ways. The IDAL and
 * BEL aliases keep the type apart from this interface's ReportedBy namespace, and includeKey
 * defaults to false.
 */
using IDAL = BugTracker.DataAccess.Data;
using BEL = BugTracker.BusinessEntities.Entities.ReportedBy;

namespace BugTracker.BusinessLogic.ReportedBy {
	public interface IReportedByMapper {
	
		IDAL.ReportedBy Map(BEL.ReportedBy value);
		BEL.ReportedBy Map(IDAL.ReportedBy value);
		
		void Map(IDAL.ReportedBy result, BEL.ReportedBy value, bool includeKey = false);
		void Map(BEL.ReportedBy result, IDAL.ReportedBy value, bool includeKey = false);
	}
}
