/*
 * Base page that turns unhandled business-logic errors into a logged redirect to Error.aspx,
 * carrying the failing path and query in the aspxerrorpath parameter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BugTracker.WebUX.WebCode;
using Unity;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX.WebCode
{
    /// <summary>
    /// BaseBugTrackerPage - handles page level errors raised by the business logic
    /// </summary>
    public class BaseBugTrackerPage : System.Web.UI.Page
    {
        /// <summary>
        /// Event handler for the Error event.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnError(EventArgs e)
        {
            Exception currException = Server.GetLastError();
            // The as test also matches subclasses of BTBusinessLogicException; any other exception
            // is not cleared, so normal ASP.NET error handling continues for it.
            if (currException as BTBusinessLogicException !=null)
            {
                // Clearing first keeps ASP.NET from showing its own error page for this exception
                // after the handler returns.
                Server.ClearError();
                BTLogger.HandleError(currException);

                Response.Redirect(String.Format("~/Error.aspx?aspxerrorpath={0}",
                                                Request.Url.PathAndQuery));
            }
        }

    }
}
