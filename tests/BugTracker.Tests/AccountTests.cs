/*
 * Drives the site's registration and profile-save handlers against real databases inside a second
 * AppDomain that Start builds. Start creates a SQLite membership store with a workspace role,
 * points the BugTrackerEntities connection at a fresh test database through a rewritten config
 * file, and runs Global's Application_Start there. Each test hands a static job to Run, which
 * executes it in that domain with DoCallBack; the job reports back only by storing a string with
 * Result, and the test compares that string. Host gives a user control new child instances for its
 * designer fields and, when given a user name, creates that member and builds a page and
 * HttpContext signed in as them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using BugTracker.BusinessLogic.BTUser;
using BugTracker.WebUX;
using BugTracker.WebUX.Modules.Shared;
using BugTracker.WebUX.Workspace.Modules;
using Unity;
using Xunit;

namespace BugTracker.Tests
{
    // UCRegister's Finish handler and UCUserProfile's Submit, run by the site's own code in one AppDomain of their own
    // (SiteTests uses it too: Mono crashes on a second one) on a new BugTracker db and a new aspnetdb from BugTracker.WebUX's aspnetdb.sql.
    [Trait("Category", "Database")]
    public class AccountTests
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// The domain is made on first use and kept for the whole process, so members and rows one
        /// job creates are still there for every later Run, SiteTests' included.
        /// </summary>
        static readonly Lazy<AppDomain> Site = new Lazy<AppDomain>(Start);

        [Fact]
        public void RegisterFinish_StoresProfileLinkedToTheNewUser_InRoleWorkspace()
        {
            // Expects a BTUser row linked to the new member's key, membership of the workspace
            // role and a redirect to the profile page, all read after the handler returns.
            Assert.Equal("profile True, workspace True, /Workspace/UserProfile.aspx", Run(Register));
        }

        [Fact]
        public void ProfileSubmit_InsertsOnce_ThenUpdatesTheSameRow()
        {
            Assert.Equal("1 row, Bea->Beatrix", Run(Profile));
        }

        static void Register()
        {
            var uc = Host(new UCRegister(), "ann");
            var step = (WizardStep)Field(uc, "UserInfoWizardStep");
            // Host put every TextBox directly under the control; each is moved into the wizard
            // step with its field name as its text, and ToList takes a snapshot first because
            // adding a control to a new parent removes it from uc.Controls during the loop.
            foreach (var box in uc.Controls.OfType<TextBox>().ToList()) { box.Text = box.ID; step.Controls.Add(box); }
            ((CreateUserWizard)Field(uc, "RegisterUserWizzard")).WizardSteps.Add(step);
            // The non-public Finish handler is called directly with a null sender, as no wizard
            // actually navigates here.
            uc.GetType().GetMethod("RegisterUserWizzard_FinishButtonClick", Fields).Invoke(uc, new object[] { null, new WizardNavigationEventArgs(1, 2) });
            // Membership.GetUser() with no name uses the current context's user, the principal
            // Host installed.
            var id = Global.IoC.Container.Resolve<IBTUserService>().GetBTUserIDByMembershipId((Guid)Membership.GetUser().ProviderUserKey);
            Result(string.Format("profile {0}, workspace {1}, {2}", id != 0, Roles.IsUserInRole("workspace"), HttpContext.Current.Response.RedirectLocation));
        }

        static void Profile()
        {
            var service = Global.IoC.Container.Resolve<IBTUserService>();
            // The count taken first lets the result state how many rows the two saves added,
            // whatever earlier jobs in this domain left behind.
            int before = service.Count();
            var uc = Host(new UCUserProfile(), "bea");
            var first = (TextBox)Field(uc, "FirstNameTextBox");
            ((CheckBox)Field(uc, "IsActiveCheckBox")).Checked = true; // as the markup has it
            // The first Save has no row to update and inserts; the second must find that row and
            // update it, so the expected result is one new row renamed by the second save, while
            // two inserts would report 2 rows.
            foreach (var name in new[] { "Bea", "Beatrix" })
            {
                first.Text = name;
                uc.GetType().GetMethod("Save", Fields).Invoke(uc, null);
            }
            int id = service.GetBTUserIDByMembershipId((Guid)Membership.GetUser().ProviderUserKey);
            // When no row is linked to the member the name part reads none, so a missing link
            // shows in the result text instead of a call to LoadById with 0.
            Result(string.Format("{0} row, Bea->{1}", service.Count() - before, id == 0 ? "none" : service.LoadById(id).FirstName));
        }

        // The control with a new instance in each designer field (as its markup makes them), on a page, for a signed-in new member.
        static T Host<T>(T control, string user) where T : Control
        {
            // DeclaredOnly limits this to fields declared on the control's own class, the designer
            // fields; each gets a new instance of its declared type, named after the field and
            // added as a child.
            foreach (var f in control.GetType().GetFields(Fields | BindingFlags.DeclaredOnly).Where(f => typeof(Control).IsAssignableFrom(f.FieldType)))
            {
                var child = (Control)Activator.CreateInstance(f.FieldType);
                // A nested user control gets its own designer fields filled the same way, but with
                // no user, so no member or page is made for it.
                if (child is UserControl) Host(child, null);
                child.ID = f.Name;
                f.SetValue(control, child);
                control.Controls.Add(child);
            }
            if (user == null) return control;
            MembershipCreateStatus status;
            // The status is not checked; the member is made approved, with a fixed password,
            // question and answer.
            Membership.CreateUser(user, "secret1!", user + "@example.org", "q", "a", true, out status);
            HttpContext.Current = null;
            var page = new Page();
            // The request is for the site root and the response writes nowhere; the principal
            // below carries no roles of its own.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            HttpContext.Current.User = new GenericPrincipal(new GenericIdentity(user), new string[0]);
            // Page.Response throws while this non-public field is unset, and it is otherwise set
            // only while the page processes a request.
            typeof(Page).GetField("_response", Fields).SetValue(page, HttpContext.Current.Response);
            page.Controls.Add(control);
            // Validating now lets the handlers read Page.IsValid, which throws before any
            // validation has run.
            page.Validate();
            return control;
        }

        static object Field(Control control, string name) { return control.GetType().GetField(name, Fields).GetValue(control); }

        static void Result(string text) { AppDomain.CurrentDomain.SetData("result", text); }

        /// <summary>
        /// Run reads whatever the domain's result slot holds after the job, so a job that never
        /// calls Result returns the previous job's text, or null on the first.
        /// </summary>
        internal static string Run(CrossAppDomainDelegate job)
        {
            Site.Value.DoCallBack(job);
            return (string)Site.Value.GetData("result");
        }

        static AppDomain Start()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bt-accounts-" + Guid.NewGuid().ToString("N"))).FullName;
            // Walks up from the test output folder until one holding BugTracker.WebUX is found;
            // TrimEnd is needed because GetDirectoryName of a path ending in a slash returns that
            // same path without the slash rather than its parent.
            var site = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(site, "BugTracker.WebUX"))) site = Path.GetDirectoryName(site.TrimEnd('/'));
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(dir, "aspnetdb.sqlite")))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                // The site's aspnetdb.sql builds the membership schema, and the appended row adds
                // the workspace role the Register job later checks.
                command.CommandText = File.ReadAllText(Path.Combine(site, "BugTracker.WebUX", "aspnetdb.sql")) + "INSERT INTO Roles VALUES ('workspace', '/');";
                command.ExecuteNonQuery();
            }
            var config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // Only the BugTrackerEntities connection string changes: it now names a new database
            // from TestDatabase.Create, and the edited copy is saved as the new domain's
            // configuration file.
            config.Root.Element("connectionStrings").Elements("add").First(e => (string)e.Attribute("name") == "BugTrackerEntities")
                .SetAttributeValue("connectionString", TestDatabase.Create());
            var setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ConfigurationFile = Path.Combine(dir, "test.config");
            config.Save(setup.ConfigurationFile);
            var domain = AppDomain.CreateDomain("accounts", null, setup);
            // DataDirectory fills |DataDirectory| in the membership provider's connection string
            // with the folder of aspnetdb.sqlite; .appPath and .appVPath are the domain data
            // HttpRuntime reads as the application's physical and virtual paths, so
            // HttpRuntime.AppDomainAppPath is this temp folder.
            domain.SetData("DataDirectory", dir);
            domain.SetData(".appPath", dir + "/");
            domain.SetData(".appVPath", "/");
            // ApplicationStart runs once, in the new domain, before any job.
            domain.DoCallBack(ApplicationStart);
            return domain;
        }

        // Once System.Web reads its configuration, the domain sees machine.config only: Mono's default providers there are
        // SqliteMembershipProvider and SqliteRoleProvider on |DataDirectory|/aspnetdb.sqlite, with roles switched off.
        // The EF provider too is registered in code: the container builds each service's context there.
        static void ApplicationStart()
        {
            TestDatabase.RegisterProvider();
            // Application_Start is non-public on Global, hence the reflection; no HttpApplication
            // exists here, so the sender is null.
            typeof(Global).GetMethod("Application_Start", Fields).Invoke(new Global(), new object[] { null, EventArgs.Empty });
            // The site's App_GlobalResources: the test assembly embeds its resx files.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) => e.Name.StartsWith("App_GlobalResources") ? typeof(AccountTests).Assembly : null;
            // Without this, Roles calls in the jobs throw because the role manager is disabled.
            Roles.Enabled = true;
            Roles.RoleExists("workspace");
        }
    }
}
