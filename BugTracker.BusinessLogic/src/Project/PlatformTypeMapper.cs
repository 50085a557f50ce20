/*
 * Converts platform types between the business entity and the data-access row, field by field, in
 * both directions. The returning overloads build a new object with every field, key included. The
 * void overloads copy onto an object the caller already holds, and they leave its PlatformTypeID
 * alone unless includeKey is true. No field is converted or defaulted, and no state is kept
 * between calls.
 */
using Data = BugTracker.DataAccess.Data;


namespace BugTracker.BusinessLogic.Project
{
    public class PlatformTypeMapper : IPlatformTypeMapper
    {
       public Data.PlatformType Map(BusinessEntities.Entities.Project.PlatformType value)
       {
           return  new Data.PlatformType()
           {
               PlatformTypeID = value.PlatformTypeID,
               Name = value.Name,
               Image = value.Image,
               IsActive = value.IsActive,
               IsDeleted = value.IsDeleted,
               RowGuid = value.RowGuid,
               CreatedOn = value.CreatedOn,
               ModifiedOn = value.ModifiedOn
           };
       }

       public BusinessEntities.Entities.Project.PlatformType Map(Data.PlatformType value)
       {
           return new BusinessEntities.Entities.Project.PlatformType()
           {
               PlatformTypeID = value.PlatformTypeID,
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
       /// Copies the row in result onto the entity in value; result is the source. PlatformTypeID
       /// changes only when includeKey is true, so by default the entity keeps its own key while
       /// its other fields are replaced.
       /// </summary>
       public void Map(Data.PlatformType result, BusinessEntities.Entities.Project.PlatformType value, bool includeKey = false)
       {
           if (includeKey)
             value.PlatformTypeID = result.PlatformTypeID;
           value.Name = result.Name;
           value.Image = result.Image;
           value.IsActive = result.IsActive;
           value.IsDeleted = result.IsDeleted;
           value.RowGuid = result.RowGuid;
           value.CreatedOn = result.CreatedOn;
           value.ModifiedOn = result.ModifiedOn;
       }

       /// <summary>
       /// Copies the entity in result onto the row in value under the same key rule, so an existing
       /// row keeps its PlatformTypeID by default while its other fields take the entity's values.
       /// </summary>
       public void Map(BusinessEntities.Entities.Project.PlatformType result, Data.PlatformType value, bool includeKey = false)
       {
           if (includeKey)
               value.PlatformTypeID = result.PlatformTypeID;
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
