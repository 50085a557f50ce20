using System;

namespace BugTracker.Core.Infrastructure.Exceptions
{
    /// <summary>
    /// Base exception class for BugTracker exceptions
    /// </summary>
    public class BugTrackerException : Exception
    {
        /// <summary>
        /// Constructor will a message parameter
        /// </summary>
        /// <param name="message">Exception message</param>
        public BugTrackerException(string message)
            : base(message)
        { }

        /// <summary>
        /// Constructor with a message and an inner exception parameters
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="e">Inner exception</param>
        public BugTrackerException(string message, Exception e)
            : base(message, e)
        { }
    }
}
