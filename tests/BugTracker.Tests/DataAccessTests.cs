/*
 * Round-trips every entity set of BugTrackerEntities through a new database from
 * TestDatabase.Create. Row fills an entity's plain properties by name, and Seed builds one graph
 * around an issue, saves it with four unconnected rows and returns every entity the context then
 * tracks. The tests read each back in a new context and compare its scalar columns, then look an
 * issue up by RowGuid and follow its relations.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using BugTracker.DataAccess.Data;
using Xunit;
using Version = BugTracker.DataAccess.Data.Version;

namespace BugTracker.Tests
{
    [Trait("Category", "Database")]
    public class DataAccessTests
    {
        // Fills the tail, the texts (with the type's name) and the blobs, leaving keys to the database.
        static T Row<T>(T e) where T : EntityObject
        {
            // Matched by property name; any other string property gets the entity type and
            // property name, such as Project.Name, which the lazy-load test reads back, while ints
            // and navigations are left as set.
            foreach (var p in typeof(T).GetProperties())
                switch (p.Name)
                {
                    case "IsActive": p.SetValue(e, true); break;
                    case "RowGuid": p.SetValue(e, Guid.NewGuid()); break;
                    case "CreatedOn": case "ModifiedOn": p.SetValue(e, new DateTime(2024, 3, 5, 10, 20, 30)); break;
                    case "Image": case "ContentData": p.SetValue(e, new byte[] { 1, 2 }); break;
                    default: if (p.PropertyType == typeof(string)) p.SetValue(e, typeof(T).Name + "." + p.Name); break;
                }
            return e;
        }

        static EntityObject[] Seed(string connection)
        {
            var project = Row(new Project { ProjectManagerID = 7, Build = Row(new Build()), PlatformType = Row(new PlatformType()), Version = Row(new Version()) });
            var issue = Row(new Issue { Project = project, Category = Row(new Category()), IssueType = Row(new IssueType()), IssuePriorityType = Row(new IssuePriorityType()),
                IssueStatusType = Row(new IssueStatusType()), IssueSeverityType = Row(new IssueSeverityType()), IssueResolutionType = Row(new IssueResolutionType()),
                Reproduced = Row(new Reproduced()), ReportedBy = Row(new ReportedBy { CompanyID = 3, UserTypeID = 4 }), IssueAssigneeID = 7,
                ReportedOn = DateTime.MinValue, UserId = Guid.NewGuid() });
            var workLog = Row(new WorkLog { Issue = issue, EntryDate = new DateTime(2024, 1, 2), WorkHours = 1.25m, UserId = Guid.NewGuid() });
            var rows = new EntityObject[] { project, issue, workLog, Row(new Attachment { WorkLog = workLog, ContentLength = 2 }),
                Row(new BTUser { UserId = Guid.NewGuid() }), Row(new Company { CompanyTypeID = 5 }), Row(new CompanyType()), Row(new UserType()) };
            using (var db = new BugTrackerEntities(connection))
            {
                // Adding the issue adds the whole graph reachable from it, project and lookups as
                // well as the work log and attachment linked back to it, so only the last four
                // rows, which nothing references, are added one by one to a set named by the
                // type's name plus s, Companies being the one irregular name.
                db.AddToIssues(issue);
                foreach (var row in rows.Skip(4)) db.AddObject(row.GetType().Name == "Company" ? "Companies" : row.GetType().Name + "s", row);
                db.SaveChanges();
                // After SaveChanges every saved entity is Unchanged and carries its store key, so
                // this list is what was written.
                return db.ObjectStateManager.GetObjectStateEntries(System.Data.Entity.EntityState.Unchanged).Select(s => (EntityObject)s.Entity).ToArray();
            }
        }

        [Fact]
        public void EverySet_InsertsAndReadsBackEachColumn()
        {
            var connection = TestDatabase.Create();
            var saved = Seed(connection);
            // 4 for the project with its build, platform and version, 9 for the issue with its
            // seven lookups and its reporter, 1 work log, 1 attachment and the 4 loose rows make
            // 19.
            Assert.Equal(19, saved.Length);
            using (var db = new BugTrackerEntities(connection))
                foreach (var row in saved)
                {
                    // The new context has nothing cached, so GetObjectByKey reads the row from the
                    // store by the key the save assigned.
                    var loaded = db.GetObjectByKey(row.EntityKey);
                    // Only EDM scalar properties, the mapped columns, are compared; relations are
                    // not.
                    foreach (var p in row.GetType().GetProperties().Where(p => p.IsDefined(typeof(EdmScalarPropertyAttribute), false)))
                        Assert.Equal(p.GetValue(row), p.GetValue(loaded));
                }
        }

        [Fact]
        public void Issue_IsFoundByRowGuid_AndLoadsItsProjectLazily()
        {
            var connection = TestDatabase.Create();
            var issue = Seed(connection).OfType<Issue>().Single();
            var guid = issue.RowGuid;
            using (var db = new BugTrackerEntities(connection))
            {
                var found = db.Issues.Where(i => i.RowGuid == guid).Single();
                // Project is first read here, after the query, so it is loaded lazily while the
                // context is still open; its name is the text Row gave it.
                Assert.Equal("Project.Name", found.Project.Name);
                // The one work log seeded for this issue is found through the reverse relation.
                Assert.Single(found.WorkLogs);
            }
        }
    }
}
