/*
 * Copies IssueSeverityType fields between the business-entity type and the data-access type, in
 * both directions. The two returning Map overloads build a new object of the other type and copy
 * every field, the key included. The two void overloads copy onto an object the caller already
 * holds, and copy the key only when includeKey is true. No field is converted, so both types must
 * carry the same eight fields with matching meanings.
 */
using System;
using System.Linq.Expressions;
using BugTracker.BusinessLogic.Issue;
using BugTracker.DataAccess.Data;
using BugTracker.BusinessEntities.Entities;

using Entities = BugTracker.BusinessEntities.Entities;

namespace BugTracker.BusinessLogic.Issue {
	/// <summary>
	/// Entity mapper for the IssueSeverityType entity.
	/// </summary>
	public class IssueSeverityTypeMapper : IIssueSeverityTypeMapper {

        /// <summary>
        /// Maps your BusinessEntities to the the entities that entity frameworks uses under the hood.
        /// </summary>
        public BugTracker.DataAccess.Data.IssueSeverityType Map(Entities.Issue.IssueSeverityType value) {
            // Builds a fresh data-access object, which the service passes to AddObject on insert;
            // the key is copied unchanged, so whatever IssueSeverityTypeID the business object
            // holds goes with it.
            return new BugTracker.DataAccess.Data.IssueSeverityType() {
                IssueSeverityTypeID = value.IssueSeverityTypeID,
                Name = value.Name,
                Image = value.Image,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn
            };
        }

        /// <summary>
        /// Maps the entities that entity frameworks uses under the hood to your BusinessEntities.
        /// </summary>
        public BugTracker.BusinessEntities.Entities.Issue.IssueSeverityType Map(BugTracker.DataAccess.Data.IssueSeverityType value) {
            // The service calls this for every row it reads, so a field added to the data type
            // reaches callers only if it is also copied here.
            return new Entities.Issue.IssueSeverityType() {
                IssueSeverityTypeID = value.IssueSeverityTypeID,
                Name = value.Name,
                Image = value.Image,
                IsActive = value.IsActive,
                IsDeleted = value.IsDeleted,
                RowGuid = value.RowGuid,
                CreatedOn = value.CreatedOn,
                ModifiedOn = value.ModifiedOn
            };
        }

        /// <summary>
        /// Maps your BusinessEntities to the entities that entity frameworks uses under the hood.
        /// </summary>
        public void Map(BugTracker.DataAccess.Data.IssueSeverityType result, Entities.Issue.IssueSeverityType value, Boolean includeKey = false) {
            // Copies from the data-access object named result onto the business object named
            // value; with includeKey false the target keeps its own IssueSeverityTypeID.
            if (includeKey) {
                value.IssueSeverityTypeID = result.IssueSeverityTypeID;
            }
            // Every other field is overwritten without checks, so null values in the source
            // replace values in the target.
            value.Name = result.Name;
            value.Image = result.Image;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }
        
        /// <summary>
        /// Maps the entities that entity frameworks uses under the hood to your BusinessEntities.
        /// </summary>
        public void Map(Entities.Issue.IssueSeverityType result, BugTracker.DataAccess.Data.IssueSeverityType value, Boolean includeKey = false) {
            // Copies from the business object named result onto the data-access object named
            // value; UpdateObject relies on the default includeKey false so the tracked row keeps
            // its key.
            if (includeKey) {
                value.IssueSeverityTypeID = result.IssueSeverityTypeID;
            }
            // RowGuid and CreatedOn are overwritten as well, so an update stores the caller's
            // values for them.
            value.Name = result.Name;
            value.Image = result.Image;
            value.IsActive = result.IsActive;
            value.IsDeleted = result.IsDeleted;
            value.RowGuid = result.RowGuid;
            value.CreatedOn = result.CreatedOn;
            value.ModifiedOn = result.ModifiedOn;
        }

    }

}
