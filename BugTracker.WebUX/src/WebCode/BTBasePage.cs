/*
 * Gives every page shared error handling. A business-logic exception is cleared, logged and
 * answered with a redirect to the error page, while any other exception is left to ASP.NET's
 * normal error processing.
 */
namespace BugTracker.WebUX.WebCode
{
    using System;
    using System.Web.UI;
    using BugTracker.Core.Infrastructure.Exceptions;

    /// <summary>
    /// Class containing the required functionality for all pages
    /// including the error handling
    /// </summary>
    public class BTBasePage : Page
    {
        #region Methods

        #region Protected methods

        /// <summary>
        /// Logs the exception and redirects the browser
        /// to the error page
        /// </summary>
        /// <param name="e">Event arguments passed down the event
        ///     handling methods
        /// </param>
        protected override void OnError(EventArgs e)
        {
            // Retrieve the last error that occurred on the server
            Exception exc = Server.GetLastError();

            // Clearing the error before the redirect stops ASP.NET from treating it as unhandled.
            // For example, a failure on /Bugs/Edit.aspx?id=5 redirects to
            // ~/Error.aspx?aspxerrorpath=/Bugs/Edit.aspx?id=5.
            if (exc as BTBusinessLogicException != null)
            {
                // Clear the error from the server
                Server.ClearError();

                // Log the error
                BTLogger.HandleError(exc);

                // Redirect the browser to the error webpage
                Response.Redirect(
                    string.Format("~/Error.aspx?aspxerrorpath={0}",
                    Request.Url.PathAndQuery));
            }
        }
        #endregion

        #endregion

    }
}
