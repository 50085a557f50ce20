/*
 * Converts Version between its data-access and business-entity forms both ways. Every use goes
 * through the IDAL or BEL alias, so the name never resolves to System.Version from the System
 * import.
 */
using System;

using IDAL = BugTracker.DataAccess.Data;
using BEL = BugTracker.BusinessEntities.Entities.Project;

namespace BugTracker.BusinessLogic.Project {
	public interface IVersionMapper {
	
		IDAL.Version Map(BEL.Version value);
		BEL.Version Map(IDAL.Version value);
		
		void Map(IDAL.Version result, BEL.Version value, bool includeKey = false);
		void Map(BEL.Version result, IDAL.Version value, bool includeKey = false);
	}
}
