using System;

namespace BugTracker.Core.Infrastructure.Exceptions
{
    /// <summary>
    /// Business logic exception fro BugTracker
    /// </summary>
    public class BTBusinessLogicException : BugTrackerException
    {
        /// <summary>
        /// Constructor will a message parameter
        /// </summary>
        /// <param name="message">Exception message</param>
        public BTBusinessLogicException(string message)
            : base(message)
        { }

        /// <summary>
        /// Constructor with a message and an inner exception parameters
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="e">Inner exception</param>
        public BTBusinessLogicException(string message, Exception e)
            : base(message, e)
        { }
    }
}
