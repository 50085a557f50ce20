using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.Core.Infrastructure.Interfaces;
using System;

namespace BugTracker.BusinessLogic.BTUser
{
    #region For New

    /// <summary>
    /// For NewDataService
    /// </summary>
    public interface IBTUserService : IDataService<BusinessEntities.Entities.BTUser.BTUser>
    {
        //Define special CRUD methods that are not part of IDataService interface
        int GetBTUserIDByMembershipId(Guid userId);
    }

    #endregion
}
