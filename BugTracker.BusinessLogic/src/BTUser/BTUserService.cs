/*
 * Reads and changes BT user records through the BugTrackerEntities context and converts each data
 * row into a BTUserEntity with the injected mapper. Every read query keeps only rows that are not
 * deleted, and most also keep only active rows. Removal is soft: MakeInactive clears IsActive and
 * the DeleteObject overloads set IsDeleted, so rows stay in the table but drop out of later
 * queries. Each write commits at once with SaveChanges on the shared context.
 */
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.DataAccess.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using BugTracker.Core.Infrastructure.Interfaces;
using BTUserEntity = BugTracker.BusinessEntities.Entities.BTUser.BTUser;

namespace BugTracker.BusinessLogic.BTUser
{
    public class BTUserService : IBTUserService, IDataService<BTUserEntity>
    {
        /// <summary>
        /// One context shared by every method, so entities loaded by one call stay tracked by the
        /// same context that a later SaveChanges commits.
        /// </summary>
        private BugTrackerEntities db = null;
        private IBTUserMapper mapper = null;

        /// <summary>
        /// Both dependencies are required; a null throws ArgumentNullException before any query can
        /// run.
        /// </summary>
        public BTUserService(BugTrackerEntities db, BTUserMapper mapper)
        {
            if (db == null) { throw new ArgumentNullException("db"); }
            if (mapper == null) { throw new ArgumentNullException("mapper"); }
            this.db = db;
            this.mapper = mapper;
        }

        #region IDataService Implementation
        /// <summary>
        /// The query runs when the foreach enumerates it, and each data row is mapped to a new
        /// BTUserEntity in database order.
        /// </summary>
        public IList<BTUserEntity> Load()
        {
            IList<BTUserEntity> list = null;
            var users = db.BTUsers.Where(models => models.IsActive == true && models.IsDeleted == false);
            if (users != null)
            {
                list = new List<BTUserEntity>();
                foreach (var m in users) { list.Add(mapper.Map(m)); }
            }
            return list;
        }

        /// <summary>
        /// Drops only deleted rows, so users made inactive by MakeInactive still appear here.
        /// </summary>
        public IList<BTUserEntity> LoadIncludeInactive()
        {
            IList<BTUserEntity> list = null;
            var users = db.BTUsers.Where(models => models.IsDeleted == false);
            if (users != null)
            {
                list = new List<BTUserEntity>();
                foreach (var m in users) { list.Add(mapper.Map(m)); }
            }
            return list;
        }

        /// <summary>
        /// pageIndex is zero-based: pageIndex 2 with pageSize 10 skips 20 rows and returns rows 21
        /// to 30 by BTUserID. The ordering gives Skip a fixed order, so pages neither overlap nor
        /// leave gaps. count is the total of active rows, not the size of this page.
        /// </summary>
        public IList<BTUserEntity> Page(int pageIndex, int pageSize, out int count)
        {
            IList<BTUserEntity> list = null;
            var skipAmount = pageIndex * pageSize;
            count = Count();
            var users = db.BTUsers.Where(models => models.IsActive == true && models.IsDeleted == false).OrderBy(models => models.BTUserID).Skip(skipAmount).Take(pageSize);
            if (users != null)
            {
                list = new List<BTUserEntity>();
                foreach (var m in users) { list.Add(mapper.Map(m)); }
            }
            return list;
        }

        public IList<BTUserEntity> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count)
        {
            IList<BTUserEntity> list = null;
            var skipAmount = pageIndex * pageSize;
            count = Count();
            // sortColumn and sortDirection are joined into a System.Linq.Dynamic.Core order
            // string, so "LastName" and "desc" become "it.LastName desc", where "it" names the
            // current row.
            var users = db.BTUsers.Where(models => models.IsActive == true && models.IsDeleted == false).OrderBy("it." + sortColumn + " " + sortDirection).Skip(skipAmount).Take(pageSize);
            if (users != null)
            {
                list = new List<BTUserEntity>();
                foreach (var m in users) { list.Add(mapper.Map(m)); }
            }
            return list;
        }

        public IList<BTUserEntity> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count)
        {
            IList<BTUserEntity> list = null;
            var skipAmount = pageIndex * pageSize;
            var filtered = db.BTUsers.Where(models => models.IsActive == true && models.IsDeleted == false).Where("it." + whereColumn + " = @0", whereClause);
            count = filtered.Count();
            var users = filtered.OrderBy("it." + sortColumn + " " + sortDirection).Skip(skipAmount).Take(pageSize);
            if (users != null)
            {
                list = new List<BTUserEntity>();
                foreach (var m in users) { list.Add(mapper.Map(m)); }
            }
            return list;
        }

        /// <summary>
        /// Returns null when no active, non-deleted row has this id.
        /// </summary>
        public BTUserEntity LoadById(int id)
        {
            var user = db.BTUsers.Where(models => models.BTUserID == id && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            return user != null ? mapper.Map(user) : null;
        }

        public BTUserEntity LoadByGuid(Guid guid)
        {
            var user = db.BTUsers.Where(models => models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            return user != null ? mapper.Map(user) : null;
        }

        /// <summary>
        /// Page and PageSort use this total for their count output.
        /// </summary>
        public int Count()
        {
            return db.BTUsers.Where(models => models.IsActive == true && models.IsDeleted == false).Count();
        }

        public int CountIncludeInactive()
        {
            return db.BTUsers.Where(models => models.IsDeleted == false).Count();
        }

        /// <summary>
        /// First throws InvalidOperationException when no active, non-deleted row has this id.
        /// </summary>
        public Boolean HasChanged(int id)
        {
            return (from models in db.BTUsers where models.BTUserID == id && models.IsActive == true && models.IsDeleted == false select models.ModifiedOn).First() > DateTime.Now;
        }

        public Boolean HasChanged(Guid guid)
        {
            return (from models in db.BTUsers where models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false select models.ModifiedOn).First() > DateTime.Now;
        }
        #endregion

        #region IOnlineBusinessService Implementation
        /// <summary>
        /// Looks the row up by value.BTUserID among active rows only. When none matches, nothing is
        /// saved. An inactive row is kept and still appears in LoadIncludeInactive and
        /// CountIncludeInactive.
        /// </summary>
        public void MakeInactive(BTUserEntity value)
        {
            var user = db.BTUsers.Where(models => models.BTUserID == value.BTUserID && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            if (user != null) 
            { 
                user.IsActive = false;
                db.SaveChanges();
            }
        }
        #endregion

        #region IOnlineDataService Implementation
        public void InsertObject(BTUserEntity value)
        {
            // The mapper turns the business entity into a data row, and the row is committed at
            // once.
            db.BTUsers.AddObject(mapper.Map(value));
            db.SaveChanges();
        }

        public void UpdateObject(BTUserEntity value)
        {
            // First throws InvalidOperationException when no active, non-deleted row has this id.
            // The tracked row and the incoming value go to the mapper, and SaveChanges then saves
            // the tracked row.
            var user = db.BTUsers.Where(models => models.BTUserID == value.BTUserID && models.IsActive == true && models.IsDeleted == false).First();
            if (user != null) 
            { 
                mapper.Map(user, value);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Soft delete: setting IsDeleted hides the row from every query in this class. Only active
        /// rows are matched, so an inactive user is left unchanged.
        /// </summary>
        public void DeleteObject(BTUserEntity value)
        {
            var user = db.BTUsers.Where(models => models.BTUserID == value.BTUserID && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            if (user != null) 
            { 
                user.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Same soft delete, keyed by id.
        /// </summary>
        public void DeleteObject(int id)
        {
            var user = db.BTUsers.Where(models => models.BTUserID == id && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            if (user != null) 
            { 
                user.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Same soft delete, keyed by RowGuid.
        /// </summary>
        public void DeleteObject(Guid guid)
        {
            var user = db.BTUsers.Where(models => models.RowGuid == guid && models.IsActive == true && models.IsDeleted == false).FirstOrDefault();
            if (user != null) 
            { 
                user.IsDeleted = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// A duplicate is an active, non-deleted row whose first name, last name and email all
        /// equal the given value's. Inactive or deleted users do not count.
        /// </summary>
        public Boolean HasDuplicate(BTUserEntity value)
        {
            var user = db.BTUsers
                .Where(models =>
                    models.FirstName == value.FirstName &&
                    models.LastName == value.LastName &&
                    models.Email == value.Email &&
                    models.IsActive == true &&
                    models.IsDeleted == false
                ).FirstOrDefault();

            return user != null;
        }
        #endregion

        #region Custom Methods
        /// <summary>
        /// Maps a membership UserId to the BTUserID of the matching active user. When none matches,
        /// FirstOrDefault on an int yields 0.
        /// </summary>
        public int GetBTUserIDByMembershipId(Guid userId)
        {
            int id = (from models in db.BTUsers
                      where
                      models.UserId == userId &&
                      models.IsActive == true &&
                      models.IsDeleted == false
                      select models.BTUserID).FirstOrDefault();
            return id;
        }
        #endregion
    }
}
