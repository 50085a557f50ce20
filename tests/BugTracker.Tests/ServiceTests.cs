/*
 * Exercises each business service the screens use against a new database, built on one
 * BugTrackerEntities context with its concrete mapper. For a service, the case first inserts one
 * row through every service listed before it, so the foreign keys of 1 that New sets find rows,
 * then Crud walks it through insert, load by guid and id, update, image load, paging, sorting,
 * filtering, soft delete and the inactive filter. Reads go through Read, which builds a new
 * service on a new context each time, so they see what was stored rather than objects the writing
 * context holds. Fill and New give entities predictable values that Same compares property by
 * property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BugTracker.BusinessLogic.Attachments;
using BugTracker.BusinessLogic.BTUser;
using BugTracker.BusinessLogic.Company;
using BugTracker.BusinessLogic.Issue;
using BugTracker.BusinessLogic.Project;
using BugTracker.BusinessLogic.ReportedBy;
using BugTracker.BusinessLogic.WorkLog;
using BugTracker.Core.Infrastructure.Entities;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.DataAccess.Data;
using Xunit;

namespace BugTracker.Tests
{
    // Each service the screens use, joined as IoCBootstrap joins it (context, concrete mapper).
    [Trait("Category", "Database")]
    public class ServiceTests
    {
        // In foreign key order: a case first inserts one row through each service above it, so every *ID of 1 finds its row.
        static readonly (string Name, Func<BugTrackerEntities, object> Make)[] Services =
        {
            ("UserType", db => new UserTypeService(db, new UserTypeMapper())),
            ("BTUser", db => new BTUserService(db, new BTUserMapper())),
            ("CompanyType", db => new CompanyTypeService(db, new CompanyTypeMapper())),
            ("Company", db => new CompanyService(db, new CompanyMapper())),
            ("PlatformType", db => new PlatformTypeService(db, new PlatformTypeMapper())),
            ("Version", db => new VersionService(db, new VersionMapper())),
            ("Build", db => new BuildService(db, new BuildMapper())),
            ("Project", db => new ProjectService(db, new ProjectMapper())),
            ("Category", db => new CategoryService(db, new CategoryMapper())),
            ("IssueType", db => new IssueTypeService(db, new IssueTypeMapper())),
            ("IssuePriorityType", db => new IssuePriorityTypeService(db, new IssuePriorityTypeMapper())),
            ("IssueStatusType", db => new IssueStatusTypeService(db, new IssueStatusTypeMapper())),
            ("IssueSeverityType", db => new IssueSeverityTypeService(db, new IssueSeverityTypeMapper())),
            ("IssueResolutionType", db => new IssueResolutionTypeService(db, new IssueResolutionTypeMapper())),
            ("Reproduced", db => new ReproducedService(db, new ReproducedMapper())),
            ("ReportedBy", db => new ReportedByService(db, new ReportedByMapper())),
            ("Issue", db => new IssueService(db, new IssueMapper())),
            ("WorkLog", db => new WorkLogService(db, new WorkLogMapper())),
            ("Attachment", db => new AttachmentService(db, new AttachmentMapper())),
        };

        /// <summary>
        /// One theory case per service name, in list order.
        /// </summary>
        public static IEnumerable<object[]> Names => Services.Select(s => new object[] { s.Name });

        // Texts, images, dates, amounts and user ids take values made of text and n.
        static void Fill(object e, string text, byte n)
        {
            foreach (var p in e.GetType().GetProperties())
            {
                // Nullable types are unwrapped, so an optional date or amount is filled like a
                // required one, and types with no case here, ints and bools among them, get null
                // and are left alone; with n of 1 a decimal becomes 1.25 and a user id the Guid
                // whose first field is 1 and the rest zero.
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                var v = t == typeof(string) ? text : t == typeof(byte[]) ? new[] { n } : t == typeof(DateTime) ? new DateTime(2020 + n, 2, 3, 4, 5, 6)
                    : t == typeof(decimal) ? n + 0.25m : t == typeof(Guid) && p.Name != "RowGuid" ? new Guid(n, 0, 0, new byte[8]) : (object)null;
                // RowGuid gets no value above and CreatedOn is skipped here, so a Fill before an
                // update never changes the row's identity or creation time.
                if (v != null && p.Name != "CreatedOn") p.SetValue(e, v);
            }
        }

        static T New<T>(string text) where T : new()
        {
            var e = new T();
            Fill(e, text, 1);
            // Every int property becomes 1, the key and every foreign key included, which is why
            // the earlier services' rows must exist; the new RowGuid makes each row findable, and
            // every other property is written back unchanged.
            foreach (var p in typeof(T).GetProperties())
                p.SetValue(e, p.Name == "RowGuid" ? Guid.NewGuid() : p.Name == "CreatedOn" ? new DateTime(2020, 1, 1) : p.Name == "IsActive" ? true
                    : p.PropertyType == typeof(int) ? 1 : p.GetValue(e));
            return e;
        }

        static void Same(object expected, object actual)
        {
            Assert.NotNull(actual);
            // Byte arrays are compared by content, everything else with Equals, and the property
            // name is the failure message.
            foreach (var p in expected.GetType().GetProperties())
                Assert.True(p.GetValue(expected) is byte[] b ? b.SequenceEqual((byte[])p.GetValue(actual)) : Equals(p.GetValue(expected), p.GetValue(actual)), p.Name);
        }

        static void Insert<T>(IDataService<T> s) where T : BaseEntity, new() => s.InsertObject(New<T>("p"));

        static void Crud<T>(IDataService<T> s, Func<BugTrackerEntities, object> make, string connection) where T : BaseEntity, new()
        {
            // Each call builds a fresh context and service, so nothing read comes from the writing
            // service's cache.
            IDataService<T> Read() => (IDataService<T>)make(new BugTrackerEntities(connection));
            var key = typeof(T).GetProperty(typeof(T).Name + "ID");
            // first is inserted before second, and the paging checks below expect it to hold the
            // lower key.
            T first = New<T>("b"), second = New<T>("a");
            s.InsertObject(first);
            s.InsertObject(second);
            var guid = (Guid)typeof(T).GetProperty("RowGuid").GetValue(first);
            var loaded = Read().LoadByGuid(guid);
            Assert.NotNull(loaded);
            var id = (int)key.GetValue(loaded);
            // first still holds the key 1 that New gave it; copying the store key in lets Same
            // compare every property, key included.
            key.SetValue(first, id);
            Same(first, loaded);
            Same(first, Read().LoadById(id));

            // the detail pages save what they load, with the edited fields changed
            var edited = Read().LoadById(id);
            Fill(edited, "c", 2);
            Fill(loaded, "c", 2);
            // loaded came from another context, so UpdateObject has to save an object its own
            // context never loaded.
            s.UpdateObject(loaded);
            Same(edited, Read().LoadById(id));
            // Only types with an Image property have LoadImageById, which is not on IDataService,
            // hence the reflection; after Fill with 2 the image is the single byte 2.
            if (typeof(T).GetProperty("Image") != null)
                Assert.Equal(new byte[] { 2 }, s.GetType().GetMethod("LoadImageById").Invoke(Read(), new object[] { id }));

            // the lists: page 1 of size 1 sorted by key descending holds the first row, the count holds both
            int count;
            // Pages are zero-based: sorted by key descending, second's higher key fills page 0, so
            // page 1 of size 1 holds first, while count still covers both rows.
            Assert.Equal(id, key.GetValue(Assert.Single(Read().PageSort(1, 1, key.Name, "DESC", out count))));
            Assert.Equal(2, count);
            // Page pages in key order; PageSortWhere takes the filter's value as a value and counts only the rows it keeps
            Assert.Equal(id, key.GetValue(Assert.Single(Read().Page(0, 1, out count))));
            // Filtering the key column by the id's text keeps only first, and the count covers
            // only that row.
            Assert.Equal(id, key.GetValue(Assert.Single(Read().PageSortWhere(0, 10, key.Name, "ASC", key.Name, id.ToString(), out count))));
            Assert.Equal(1, count);

            // delete only marks the row; it is then missing for the detail pages (null) and the lists
            s.DeleteObject(id);
            Assert.Null(Read().LoadById(id));
            Assert.Null(Read().LoadByGuid(guid));
            Assert.Equal(1, Read().Count());
            // The raw query reads the table named after the type directly, showing the row is
            // still stored with IsDeleted set; the id goes in as the {0} parameter.
            Assert.True(new BugTrackerEntities(connection).ExecuteStoreQuery<bool>("SELECT IsDeleted FROM " + typeof(T).Name + " WHERE " + key.Name + " = {0}", id).Single());
            // Deleting the same id again and making the deleted first row inactive only have to
            // complete without throwing.
            s.DeleteObject(id);
            s.MakeInactive(first);

            // the drop-downs' Load leaves out inactive rows (CompanyType and UserType keep Load and LoadIncludeInactive one list)
            s.MakeInactive(Read().LoadByGuid((Guid)typeof(T).GetProperty("RowGuid").GetValue(second)));
            // first is deleted and second is now inactive, so the expected counts are 0 for Load
            // and 1, second alone, for LoadIncludeInactive, which still leaves out deleted rows.
            Assert.Equal(s is CompanyTypeService || s is UserTypeService ? 1 : 0, Read().Load().Count);
            Assert.Equal(1, Read().LoadIncludeInactive().Count);
        }

        // Copying onto an existing object fills the first argument from the second, key included when asked
        [Fact]
        public void Mappers_FillTheFirstObjectFromTheSecond()
        {
            var reporter = new BusinessEntities.Entities.ReportedBy.ReportedBy();
            new ReportedByMapper().Map(reporter, new DataAccess.Data.ReportedBy { ReportedByID = 4, FirstName = "Ann", IsActive = true }, true);
            Assert.Equal((4, "Ann", true), (reporter.ReportedByID, reporter.FirstName, reporter.IsActive));
            var user = new BusinessEntities.Entities.BTUser.BTUser();
            new BTUserMapper().Map(user, new DataAccess.Data.BTUser { BTUserID = 5, FirstName = "Bo", IsActive = true }, true);
            Assert.Equal((5, "Bo", true), (user.BTUserID, user.FirstName, user.IsActive));
        }

        [Theory, MemberData(nameof(Names))]
        public void Service_InsertsLoadsUpdatesPagesAndDeletes(string name)
        {
            var connection = TestDatabase.Create();
            var db = new BugTrackerEntities(connection);
            // One shared context inserts a row through every service before the named one, giving
            // each foreign key of 1 its target.
            foreach (var s in Services.TakeWhile(s => s.Name != name))
                Insert((dynamic)s.Make(db));
            var make = Services.Single(s => s.Name == name).Make;
            // The service under test uses the same context that made the parent rows, and Crud
            // also gets the factory so its reads can build fresh ones.
            Crud((dynamic)make(db), make, connection);
        }
    }
}
