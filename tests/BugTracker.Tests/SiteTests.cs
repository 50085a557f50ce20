using System;
using System.IO;
using System.Linq;
using System.Web;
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
