using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using BugTracker.BusinessEntities.Entities.Company;
using BugTracker.BusinessLogic.Company;
using BugTracker.WebUX;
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
            var pictures = Enumerable.Range(1, 10).Select(n => Enumerable.Repeat((byte)n, 65536).ToArray()).ToArray();
            var ids = pictures.Select(picture =>
            {
                var type = new CompanyType { Name = "parallel", Image = picture, IsActive = true, RowGuid = Guid.NewGuid(), CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
                container.Resolve<ICompanyTypeService>().InsertObject(type);
                return container.Resolve<ICompanyTypeService>().LoadByGuid(type.RowGuid).CompanyTypeID;
            }).ToArray();
            int right = 0;
            var together = new Barrier(8);
            var threads = Enumerable.Range(0, 8).Select(t => new Thread(() =>
            {
                for (int i = t; i < t + 50; i++)
                {
                    together.SignalAndWait(TimeSpan.FromSeconds(10));
                    try { if (container.Resolve<ICompanyTypeService>().LoadImageById(ids[i % 10]).SequenceEqual(pictures[i % 10])) Interlocked.Increment(ref right); }
                    catch (Exception) { }
                }
            }) { IsBackground = true }).ToList();
            threads.ForEach(t => t.Start());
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
            AppDomain.CurrentDomain.SetData("result", File.ReadAllText(Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "BugTracker.log")));
        }
    }
}
