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
            // The log entry is built but never written, so the error is not recorded.
            LogEntry log = new LogEntry{ Message = e.Message };
        }

        public static void HandleError(BugTrackerExpection e)
        {
            LogEntry log = new LogEntry{ Message = e.Message };
        }

        public static void HandleError(BTBusinessLogicException e)
        {
            LogEntry log = new LogEntry { Message = e.Message };
        }

        public static void HandleError(BTDataAccessException e)
        {
            LogEntry log = new LogEntry { Message = e.Message };
        }
    }
}
