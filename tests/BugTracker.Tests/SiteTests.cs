using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using BugTracker.WebUX;
using BugTracker.WebUX.WebCode;
using Unity;
using Xunit;

namespace BugTracker.Tests
{
    public class SiteTests
    {
        // Runs in a fresh AppDomain: once anything touches HttpRuntime (EF's res://* lookup does), Mono
        // swaps in the web configuration system and the test's App.config is no longer read.
        // Database trait: building the context opens System.Data.SQLite's native library.
        [Fact, Trait("Category", "Database")]
        public void ApplicationStartContainerResolvesEveryRegisteredService()
        {
            var domain = AppDomain.CreateDomain("site", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(StartAndResolve);
                Assert.Equal("19 services resolved", domain.GetData("result"));
            }
            finally { AppDomain.Unload(domain); }
        }

        static void StartAndResolve()
        {
            typeof(Global).GetMethod("Application_Start", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new Global(), new object[] { null, EventArgs.Empty });
            var container = Global.IoC.Container;
            int resolved = container.Registrations.Where(r => r.RegisteredType.Name.EndsWith("Service"))
                .Count(r => r.RegisteredType.IsInstanceOfType(container.Resolve(r.RegisteredType)));
            AppDomain.CurrentDomain.SetData("result", resolved + " services resolved");
        }

        [Fact]
        public void BTLoggerEntryReachesTheLog()
        {
            var log = new StringWriter();
            var listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            try { BTLogger.HandleError(new Exception("site-test-failure")); }
            finally { Trace.Listeners.Remove(listener); }
            Assert.Contains("site-test-failure", log.ToString());
        }
    }
}
