/*
 * Builds the IoC bootstrap once when the application starts and keeps it in a static field shared
 * by every request; any unhandled error is logged and the browser is sent to the error page.
 */
using System;
using System.Threading;
using System.Web;
using System.Web.Mail;
using System.Web.Security;
using System.Web.SessionState;
using BugTracker.WebUX.WebCode;
using BugTracker.Core.Infrastructure;
using BugTracker.Core.Infrastructure.Exceptions;

namespace BugTracker.WebUX {
    public class Global : HttpApplication {
       
        /// <summary>
        /// Null until Application_Start runs.
        /// </summary>
        private static IoCBootstrap iocBoot = null;

        /// <summary>
        /// A property that gets the IoC Bootstrap File.
        /// </summary>
        public static IoCBootstrap IoC {
            get {
                return iocBoot;
            }
        }
        
        protected void Application_Start( Object sender, EventArgs e ) {
            iocBoot = new IoCBootstrap();
        }

        protected void Session_Start( Object sender, EventArgs e ) {
            
        }

        protected void Application_BeginRequest( Object sender, EventArgs e ) {

        }

        protected void Application_AuthenticateRequest( Object sender, EventArgs e ) {
            
        }

        protected void Application_Error( Object sender, EventArgs e ) {
            // GetBaseException unwraps to the innermost exception, so the logged error is the
            // cause rather than its wrapper.
            var ex = Server.GetLastError().GetBaseException();
            // Response.Redirect and Response.End raise ThreadAbortException to end a request, so
            // it is not treated as an error.
            if( !(ex is ThreadAbortException) ) {
                BTLogger.HandleError(ex);
                Response.Redirect(string.Format("~/Error.aspx?aspxerrorpath={0}", Request.Url.PathAndQuery));
            }
        }

        protected void Session_End( Object sender, EventArgs e ) {
        
        }

        protected void Application_End( Object sender, EventArgs e ) {

        }
    }
}
