/*
 * Base for pages that need a signed-in user in the administrator or workspace role; anyone else is
 * redirected to login before base.OnLoad raises the page's Load handlers.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;

namespace BugTracker.WebUX.WebCode
{
    /// <summary>
    /// Check security for all secure pages
    /// </summary>
    public class BaseSecurePage : BaseBugTrackerPage
    {
        protected override void OnLoad(EventArgs e)
        {
            
            if (!BTSecurity.IsAuthenticated()
                    || (!BTSecurity.IsInRole("administrator") && !BTSecurity.IsInRole("workspace")))
                Response.Redirect(BTHttpApplication.AppPaths.Login);
            base.OnLoad(e);
        }
    }
}
