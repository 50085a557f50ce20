/*
 * Seeds a fresh test database with two projects and four issues, then checks how
 * IssueService.PageSortWhere filters, sorts, pages and counts them. Row fills required columns
 * generically, so Seed states only each issue's project, name and active flag, and it returns the
 * first project's ID for the tests to put into filter strings.
 */
using System;
using System.Linq;
using System.Data.Entity.Core.Objects.DataClasses;
using BugTracker.BusinessLogic.Issue;
using BugTracker.DataAccess.Data;
using Xunit;

namespace BugTracker.Tests
{
    // The issue lists of the workspace (UCIssueList, UCIssueActiveList, UCIssueResolved) as they call IssueService.
    [Trait("Category", "Database")]
    public class WorkspaceTests
    {
        /// <summary>
        /// Sets properties by name through reflection: IsActive to true, a new GUID, current UTC
        /// timestamps and a one-byte image. Every other writable string gets name, or its own
        /// property name when name is null, and all remaining properties keep their values.
        /// </summary>
        static T Row<T>(T e, string name = null) where T : EntityObject
        {
            foreach (var p in typeof(T).GetProperties())
                switch (p.Name)
                {
                    case "IsActive": p.SetValue(e, true); break;
                    case "RowGuid": p.SetValue(e, Guid.NewGuid()); break;
                    case "CreatedOn": case "ModifiedOn": p.SetValue(e, DateTime.UtcNow); break;
                    case "Image": p.SetValue(e, new byte[] { 1 }); break;
                    default: if (p.PropertyType == typeof(string) && p.CanWrite) p.SetValue(e, name ?? p.Name); break;
                }
            return e;
        }

        // The first project holds a1, a3 (active) and a2 (inactive); the second holds b1 (active).
        static IssueService Seed(out int first)
        {
            var connection = TestDatabase.Create();
            using (var db = new BugTrackerEntities(connection))
            {
                // A factory rather than one shared instance, so each project gets its own Build,
                // PlatformType and Version rows.
                Func<Project> project = () => Row(new Project { Build = Row(new Build()), PlatformType = Row(new PlatformType()), Version = Row(new DataAccess.Data.Version()) });
                var projects = new[] { project(), project() };
                var reporter = Row(new ReportedBy());
                // Each spec reads name:project index:active flag, so "a2:0:0" is an inactive issue
                // named a2 in the first project.
                foreach (var x in new[] { "a1:0:1", "a2:0:0", "a3:0:1", "b1:1:1" }.Select(s => s.Split(':')))
                {
                    var issue = Row(new Issue { Project = projects[int.Parse(x[1])], Category = Row(new Category()), IssueType = Row(new IssueType()),
                        IssuePriorityType = Row(new IssuePriorityType()), IssueStatusType = Row(new IssueStatusType()), IssueSeverityType = Row(new IssueSeverityType()),
                        IssueResolutionType = Row(new IssueResolutionType()), Reproduced = Row(new Reproduced()), ReportedBy = reporter }, x[0]);
                    // Must come after Row, which sets IsActive to true on every issue.
                    issue.IsActive = x[2] == "1";
                    db.AddToIssues(issue);
                }
                db.SaveChanges();
                first = projects[0].ProjectID;
            }
            // The seeding context is disposed by this point, so the service gets a new context on
            // the same connection.
            return new IssueService(new BugTrackerEntities(connection), new IssueMapper());
        }

        static string Names(System.Collections.Generic.IList<BusinessEntities.Entities.Issue.Issue> list) => string.Join(",", list.Select(i => i.Name));

        [Fact]
        public void Dashboard_ListsActiveAndResolvedIssues_ForTheChosenProjectOrAll()
        {
            int first, count;
            var service = Seed(out first);
            // project chosen (UCIssueActiveList / UCIssueResolved filters)
            Assert.Equal("a1,a3", Names(service.PageSortWhere(0, 10, "it.ProjectID = " + first + " AND it.IsActive = True", "it.Name ASC", out count)));
            Assert.Equal(2, count);
            Assert.Equal("a2", Names(service.PageSortWhere(0, 10, "it.ProjectID = " + first + " AND it.IsActive = False", "it.Name ASC", out count)));
            Assert.Equal(1, count);
            // no project chosen
            Assert.Equal("b1,a3,a1", Names(service.PageSortWhere(0, 10, "it.IsActive = True", "it.Name DESC", out count)));
            Assert.Equal("a2", Names(service.PageSortWhere(0, 10, "it.IsActive = False", "it.Name ASC", out count)));
        }

        [Fact]
        public void IssueList_FilteredByProject_PagesAndCountsThatProjectOnly()
        {
            int first, count;
            // The first project holds a1, a2 and a3, yet the assertions expect a count of 2 and a3
            // on page 1 of one-row pages, so this overload is expected to leave out the inactive
            // a2.
            var page = Seed(out first).PageSortWhere(1, 1, "Name", "ASC", "ProjectID", first.ToString(), out count);
            Assert.Equal("a3", Names(page));
            Assert.Equal(2, count);
        }
    }
}
