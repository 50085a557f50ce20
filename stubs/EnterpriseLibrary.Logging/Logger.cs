// Stand-in for Enterprise Library Logging, which isn't served here: Write appends a timestamped line to
// App_Data/BugTracker.log of the hosting site, or to the trace when not hosted.
using System;
using System.Diagnostics;
using System.IO;
using System.Web;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public string Message { get; set; }
    }

    public static class Logger
    {
        private static readonly object sync = new object();

        public static void Write(LogEntry log)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, log.Message);
            string root = HttpRuntime.AppDomainAppPath;
            if (root == null)
            {
                Trace.WriteLine(line);
                return;
            }
            string dir = Path.Combine(root, "App_Data");
            lock (sync)
            {
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, "BugTracker.log"), line + Environment.NewLine);
            }
        }
    }
}
