/*
 * Checks site behaviour that needs the configured application, running every job in the domain
 * AccountTests builds, through AccountTests.Run: all services resolve from Global's container,
 * parallel image loads return the right pictures, BTLogger writes to the site's log file, the
 * secure base pages redirect or raise Load by role, and an admin detail form saves or refuses an
 * uploaded file. Pages are assembled by hand: Request installs an HttpContext with a principal and
 * fills Page's non-public request and response fields, and Post adds postback state, a session and
 * a multipart body from Upload. The assembly attribute makes xUnit run all test classes in this
 * assembly one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI;
using BugTracker.BusinessEntities.Entities.Company;
using BugTracker.BusinessLogic.Company;
using BugTracker.WebUX;
using BugTracker.WebUX.Admin.AppCode;
using BugTracker.WebUX.Admin.Modules.AppCode;
using BugTracker.WebUX.Admin.Modules.Issue;
using BugTracker.WebUX.WebCode;
using Unity;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BugTracker.Tests
{
    public class SiteTests
    {
        // Runs in the AppDomain whose setup calls Application_Start (see AccountTests): once anything touches HttpRuntime
        // (EF's res://* lookup does), Mono swaps in the web configuration system and the test's App.config is no longer read.
        // Database trait: building the context opens System.Data.SQLite's native library.
        [Fact, Trait("Category", "Database")]
        public void ApplicationStartContainerResolvesEveryRegisteredService()
        {
            Assert.Equal("19 services resolved", AccountTests.Run(Resolve));
        }

        static void Resolve()
        {
            var container = Global.IoC.Container;
            // Registrations are picked by the name of the registered type alone, and one counts
            // only when the container's object is an instance of that type.
            int resolved = container.Registrations.Where(r => r.RegisteredType.Name.EndsWith("Service"))
                .Count(r => r.RegisteredType.IsInstanceOfType(container.Resolve(r.RegisteredType)));
            AppDomain.CurrentDomain.SetData("result", resolved + " services resolved");
        }

        // As a browser loads a list's pictures through FetchImage.ashx: requests on several threads, each resolving its service.
        [Fact, Trait("Category", "Database")]
        public void ApplicationStartContainerServesEveryPictureToParallelLoads()
        {
            Assert.Equal("400 of 400 pictures right", AccountTests.Run(LoadPicturesInParallel));
        }

        static void LoadPicturesInParallel()
        {
            var container = Global.IoC.Container;
            // Ten pictures of 65536 bytes, each filled with one value from 1 to 10, so any mix-up
            // changes the content compared.
            var pictures = Enumerable.Range(1, 10).Select(n => Enumerable.Repeat((byte)n, 65536).ToArray()).ToArray();
            var ids = pictures.Select(picture =>
            {
                var type = new CompanyType { Name = "parallel", Image = picture, IsActive = true, RowGuid = Guid.NewGuid(), CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
                container.Resolve<ICompanyTypeService>().InsertObject(type);
                // The store key is read back through the RowGuid set above, each call resolving
                // the service anew.
                return container.Resolve<ICompanyTypeService>().LoadByGuid(type.RowGuid).CompanyTypeID;
            }).ToArray();
            int right = 0;
            // Eight threads each do 50 loads, 400 in all; the barrier holds each round until all
            // eight arrive, so a round's loads start together, and gives up waiting after 10
            // seconds.
            var together = new Barrier(8);
            // The threads are background threads, so one still waiting when the joins time out
            // cannot keep the process alive.
            var threads = Enumerable.Range(0, 8).Select(t => new Thread(() =>
            {
                // Thread t loads entries t to t+49 modulo 10, so in any round the eight threads
                // ask for eight different pictures: in the first, threads 0 to 7 load entries 0 to
                // 7.
                for (int i = t; i < t + 50; i++)
                {
                    together.SignalAndWait(TimeSpan.FromSeconds(10));
                    // Each load resolves its own service from the container; a wrong picture or
                    // any exception leaves the load uncounted.
                    try { if (container.Resolve<ICompanyTypeService>().LoadImageById(ids[i % 10]).SequenceEqual(pictures[i % 10])) Interlocked.Increment(ref right); }
                    catch (Exception) { }
                }
            }) { IsBackground = true }).ToList();
            threads.ForEach(t => t.Start());
            // Each join waits at most 60 seconds, and the count is read after the last one.
            threads.ForEach(t => t.Join(TimeSpan.FromSeconds(60)));
            AppDomain.CurrentDomain.SetData("result", right + " of 400 pictures right");
        }

        [Fact, Trait("Category", "Database")]
        public void BTLoggerEntryReachesTheSiteLog()
        {
            Assert.Contains("site-test-failure", AccountTests.Run(LogAndRead));
        }

        static void LogAndRead()
        {
            BTLogger.HandleError(new Exception("site-test-failure"));
            // The log is read from App_Data under HttpRuntime.AppDomainAppPath, the temp folder
            // AccountTests gave the domain as its application path.
            AppDomain.CurrentDomain.SetData("result", File.ReadAllText(Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "BugTracker.log")));
        }

        // The workspace pages' base (and its twin) send a signed-in user holding neither role to Login; every base page raises Load.
        [Fact, Trait("Category", "Database")]
        public void SecureBasePages_SendAUserWithoutRoleToLogin_AndRaiseLoadForOthers()
        {
            // Without a role both workspace bases redirect to Login; with workspace they raise
            // Load, and the admin bases raise it for a user holding both roles.
            Assert.Equal("/Login.aspx, /Login.aspx, load, load, load, load", AccountTests.Run(OpenBasePages));
        }

        static void OpenBasePages()
        {
            AppDomain.CurrentDomain.SetData("result", string.Join(", ", Open(new BaseSecurePage()), Open(new BTBaseSecurePage()),
                Open(new BaseSecurePage(), "workspace"), Open(new BTBaseSecurePage(), "workspace"),
                Open(new BaseAdminSecurePage(), "administrator", "workspace"), Open(new BTAdminSecureBasePage(), "administrator", "workspace")));
        }

        // Where the page's load sends a signed-in user in these roles, or "load" when it raises its Load event.
        static string Open(Page page, params string[] roles)
        {
            // Each page gets a fresh context for the site root, so one page's redirect never shows
            // in the next result.
            Request(page, new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null)), roles);
            string result = "";
            // The handler is added before OnLoad runs, so a base page that passes its check and
            // raises Load gives load.
            page.Load += (s, e) => result = "load";
            // Control.OnLoad is protected; invoking it through reflection still runs the page's
            // own override, as the call is virtual.
            typeof(Control).GetMethod("OnLoad", Fields).Invoke(page, new object[] { EventArgs.Empty });
            // A redirect wins over load, so a page that both redirects and raises Load reads as
            // the redirect.
            return HttpContext.Current.Response.RedirectLocation ?? result;
        }

        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.NonPublic;

        static void Request(Page page, HttpContext context, params string[] roles)
        {
            HttpContext.Current = context;
            // The user name is fixed and the roles are exactly those given, which
            // GenericPrincipal.IsInRole checks against.
            context.User = new GenericPrincipal(new GenericIdentity("cy"), roles);
            // Page.Request and Page.Response read these non-public fields, which are otherwise set
            // only while the page processes a request.
            typeof(Page).GetField("_request", Fields).SetValue(page, context.Request);
            typeof(Page).GetField("_response", Fields).SetValue(page, context.Response);
        }

        // An admin detail form in add mode: a file posted with Submit after an earlier preview is the one saved; then, editing the
        // new record, an invalid file stops the update with its warning.
        [Fact, Trait("Category", "Database")]
        public void AdminDetailSubmit_SavesThePostedFileOverAnEarlierPreview_AndStopsOnAnInvalidOne()
        {
            // Expects an image longer than the one-byte preview, the edit's warning text, and the
            // name Low still stored because the edit was stopped.
            Assert.Equal("new image, The file is not a valid image., Low", AccountTests.Run(SubmitPriorityType));
        }

        static void SubmitPriorityType()
        {
            var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");
            // Add mode: a new control posts icon.png through its upload.
            var uc = Post(new UCIssuePriorityTypeDetail(), "icon.png", png);
            BTSession.Image = new byte[] { 1 }; // the earlier preview's thumbnail
            // The non-public IsFileSelected is set true directly, as no earlier request ran to set
            // it.
            uc.GetType().GetProperty("IsFileSelected", Fields).SetValue(uc, true);
            ((System.Web.UI.WebControls.TextBox)Field(uc, "NameTextBox")).Text = "Low";
            // After SaveAdding, Entity holds the saved record, whose RowGuid later finds it and
            // whose Image length shows which bytes were kept.
            uc.GetType().GetMethod("SaveAdding", Fields).Invoke(uc, null);
            var saved = (BusinessEntities.Entities.Issue.IssuePriorityType)uc.Entity;
            // A second control posts a text file, and giving it the saved entity makes it edit
            // that record.
            var edit = Post(new UCIssuePriorityTypeDetail(), "notes.txt", Encoding.ASCII.GetBytes("notes"));
            edit.Entity = saved;
            ((System.Web.UI.WebControls.TextBox)Field(edit, "NameTextBox")).Text = "High";
            // SaveEditing must refuse the text file with ActionInfoBox's warning and leave the
            // stored name as Low, not High.
            edit.GetType().GetMethod("SaveEditing", Fields).Invoke(edit, null);
            var stored = Global.IoC.Container.Resolve<BusinessLogic.Issue.IIssuePriorityTypeService>().LoadByGuid(saved.RowGuid);
            // More than one byte means the posted file, not the one-byte preview put in the
            // session, was saved.
            AppDomain.CurrentDomain.SetData("result", string.Join(", ", saved.Image.Length > 1 ? "new image" : "preview image",
                ((InfoBox.InfoBox)Field(edit, "ActionInfoBox")).Text, stored.Name));
        }

        // The control, with a new instance in each designer field, on a page whose request posts this file to its upload.
        static T Post<T>(T control, string file, byte[] content) where T : BTUserControlBase
        {
            Fill(control);
            HttpContext.Current = null;
            var page = new Page();
            // With ID uc directly under the page, the FileUpload field's unique ID is
            // uc$ImageFileUpload, the form field name Upload posts.
            control.ID = "uc";
            Request(page, new HttpContext(new Upload("uc$ImageFileUpload", file, content)));
            // The non-public isPostBack field is set so the page reports a postback to its
            // controls.
            typeof(Page).GetField("isPostBack", Fields).SetValue(page, true);
            // Gives the context a new in-process session state, cookie-based with a 20 minute
            // timeout; the control joins the page only after the request is complete.
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            page.Controls.Add(control);
            return control;
        }

        static Control Fill(Control control)
        {
            // Unlike Host in AccountTests, which descends only into user controls, this fills
            // every new child's own declared control fields too, then names each after its field
            // and adds it.
            foreach (var f in control.GetType().GetFields(Fields | BindingFlags.DeclaredOnly).Where(f => typeof(Control).IsAssignableFrom(f.FieldType)))
            {
                var child = Fill((Control)Activator.CreateInstance(f.FieldType));
                child.ID = f.Name;
                f.SetValue(control, child);
                control.Controls.Add(child);
            }
            return control;
        }

        static object Field(Control control, string name) { return control.GetType().GetField(name, Fields).GetValue(control); }

        // A browser's multipart post of one file.
        class Upload : SimpleWorkerRequest
        {
            readonly byte[] body;
            /// <summary>
            /// The body is one multipart part with boundary b: its Content-Disposition names the
            /// form field and file name, a blank line follows, then the content and the closing
            /// boundary.
            /// </summary>
            public Upload(string field, string file, byte[] content) : base("", "", TextWriter.Null)
            {
                body = Encoding.ASCII.GetBytes("--b\r\nContent-Disposition: form-data; name=\"" + field + "\"; filename=\"" + file + "\"\r\n\r\n")
                    .Concat(content).Concat(Encoding.ASCII.GetBytes("\r\n--b--\r\n")).ToArray();
            }
            public override string GetHttpVerbName() { return "POST"; }
            public override string GetKnownRequestHeader(int index)
            {
                // Only the content type, with that boundary, and the exact body length are
                // reported; every other known header is absent.
                return index == HeaderContentType ? "multipart/form-data; boundary=b" : index == HeaderContentLength ? body.Length.ToString() : null;
            }
            public override byte[] GetPreloadedEntityBody() { return body; }
            /// <summary>
            /// The whole body is preloaded, so HttpRequest reads the files from
            /// GetPreloadedEntityBody without asking for more.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        }
    }
}
