using System;

namespace BugTracker.Core.Infrastructure.Exceptions
{
    /// <summary>
    /// Data access exception fro BugTracker
    /// </summary>
    public class BTDataAccessException : BugTrackerException
    {

        /// <summary>
        /// Constructor will a message parameter
        /// </summary>
        /// <param name="message">Exception message</param>
        public BTDataAccessException(string message)
            : base(message)
        { }

        /// <summary>
        /// Constructor with a message and an inner exception parameters
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="e">Inner exception</param>
        public BTDataAccessException(string message, Exception e)
            : base(message, e)
        { }
    }
}
