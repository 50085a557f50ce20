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
    // UCRegister's Finish handler and UCUserProfile's Submit, each in a fresh AppDomain (see SiteTests) whose config is
    // App.config with a new BugTracker db and the site's membership and role providers on a new aspnetdb.
    [Trait("Category", "Database")]
    public class AccountTests
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.NonPublic;

        [Fact]
        public void RegisterFinish_StoresProfileLinkedToTheNewUser_InRoleWorkspace()
        {
            Assert.Equal("profile True, workspace True, /Workspace/UserProfile.aspx", Run(Register));
        }

        [Fact]
        public void ProfileSubmit_InsertsOnce_ThenUpdatesTheSameRow()
        {
            Assert.Equal("1 row, Bea->Beatrix, same row True", Run(Profile));
        }

        static void Register()
        {
            var uc = Host(Fill(new UCRegister()));
            var step = (WizardStep)Field(uc, "UserInfoWizardStep");
            foreach (var box in uc.Controls.OfType<TextBox>().ToList()) { box.Text = box.ID; step.Controls.Add(box); }
            ((CreateUserWizard)Field(uc, "RegisterUserWizzard")).WizardSteps.Add(step);
            uc.GetType().GetMethod("RegisterUserWizzard_FinishButtonClick", Fields).Invoke(uc, new object[] { null, new WizardNavigationEventArgs(1, 2) });
            var id = Global.IoC.Container.Resolve<IBTUserService>().GetBTUserIDByMembershipId((Guid)Membership.GetUser().ProviderUserKey);
            Result(string.Format("profile {0}, workspace {1}, {2}", id != 0, Roles.IsUserInRole("workspace"), HttpContext.Current.Response.RedirectLocation));
        }

        static void Profile()
        {
            var uc = Host(Fill(new UCUserProfile()));
            var save = uc.GetType().GetMethod("Save", Fields);
            var first = (TextBox)Field(uc, "FirstNameTextBox");
            first.Text = "Bea";
            save.Invoke(uc, null);
            var service = Global.IoC.Container.Resolve<IBTUserService>();
            int id = service.GetBTUserIDByMembershipId((Guid)Membership.GetUser().ProviderUserKey);
            first.Text = "Beatrix";
            save.Invoke(uc, null);
            Result(string.Format("{0} row, Bea->{1}, same row {2}", service.Count(), service.LoadById(id).FirstName, id != 0));
        }

        // Application_Start, a signed-in member "ann" as after the wizard's first step (LoginCreatedUser), a page to hold the control.
        static T Fill<T>(T control) where T : Control
        {
            foreach (var f in control.GetType().GetFields(Fields).Where(f => typeof(Control).IsAssignableFrom(f.FieldType)))
            {
                var child = Fill((Control)Activator.CreateInstance(f.FieldType));
                child.ID = f.Name;
                f.SetValue(control, child);
                control.Controls.Add(child);
            }
            return control;
        }

        static T Host<T>(T control) where T : Control
        {
            var page = new Page();
            typeof(Page).GetField("_response", Fields).SetValue(page, HttpContext.Current.Response);
            page.Controls.Add(control);
            page.Validate();
            return control;
        }

        static object Field(Control control, string name) { return control.GetType().GetField(name, Fields).GetValue(control); }

        static void Result(string text) { AppDomain.CurrentDomain.SetData("result", text); }

        static string Run(CrossAppDomainDelegate job)
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bt-accounts-" + Guid.NewGuid().ToString("N"))).FullName;
            var site = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(site, "007_BugTrackerWebUX"))) site = Path.GetDirectoryName(site.TrimEnd('/'));
            site = Path.Combine(site, "007_BugTrackerWebUX");
            var members = Path.Combine(dir, "aspnetdb.sqlite");
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + members))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = File.ReadAllText(Path.Combine(site, "aspnetdb.sql")) + "INSERT INTO Roles VALUES ('workspace', '/');";
                command.ExecuteNonQuery();
            }
            var config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            var web = XDocument.Load(Path.Combine(site, "src", "Web.config")).Root.Element("system.web");
            config.Root.Add(new XElement("system.web", web.Element("membership"), web.Element("roleManager")));
            config.Root.Element("connectionStrings").Elements("add").First(e => (string)e.Attribute("name") == "BugTrackerEntities").SetAttributeValue("connectionString", TestDatabase.Create());
            var setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ConfigurationFile = Path.Combine(dir, "test.config");
            config.Save(setup.ConfigurationFile);
            var domain = AppDomain.CreateDomain("accounts", null, setup);
            try
            {
                domain.SetData("DataDirectory", dir);
                domain.DoCallBack(Start);
                domain.DoCallBack(job);
                return (string)domain.GetData("result");
            }
            finally { AppDomain.Unload(domain); }
        }

        static void Start()
        {
            typeof(Global).GetMethod("Application_Start", Fields).Invoke(new Global(), new object[] { null, EventArgs.Empty });
            MembershipCreateStatus status;
            Membership.CreateUser("ann", "secret1", "ann@example.org", "q", "a", true, out status);
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            HttpContext.Current.User = new GenericPrincipal(new GenericIdentity("ann"), new string[0]);
        }
    }
}
