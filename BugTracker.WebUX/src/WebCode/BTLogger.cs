/*
 * Sends a caught exception's message to the Enterprise Library logger. The four static overloads
 * share one body; C# picks among them by the argument's compile-time type.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BugTacker.Common;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX.WebCode
{
    public class BTLogger
    {
        public static void HandleError(Exception e)
        {
            // Only Message is set, so the entry carries no stack trace or exception type.
            LogEntry log = new LogEntry{ Message = e.Message };
            Logger.Write(log);
        }

        public static void HandleError(BugTrackerException e)
        {
            LogEntry log = new LogEntry{ Message = e.Message };
            Logger.Write(log);
        }

        public static void HandleError(BTBusinessLogicException e)
        {
            LogEntry log = new LogEntry { Message = e.Message };
            Logger.Write(log);
        }

        public static void HandleError(BTDataAccessException e)
        {
            LogEntry log = new LogEntry { Message = e.Message };
            Logger.Write(log);
        }
    }
}
