/*
 * Base class for pages that need a signed-in user. On load it lets through only authenticated
 * users who hold the administrator or workspace role, sends everyone else to the login page, and
 * then runs the normal load.
 */
namespace BugTracker.WebUX.WebCode
{
    using System;

    /// <summary>
    /// Class containing the required functionality for secure pages, it
    /// checks if the user has permissions to see it.
    /// </summary>
    /// <seealso cref="BugTracker.WebUX.WebCode.BTBasePage" />
    public class BTBaseSecurePage : BTBasePage
    {
        #region Overriden methods

        /// <summary>
        /// Verifies the user is authenticated and has the right role in order
        /// to view the page, otherwise redirects to the login screen.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Redirect to the login page when the user is not
            // authenticated or is neither an administrator
            // nor a workspace user
            if (!BTSecurity.IsAuthenticated() ||
                (!BTSecurity.IsInRole("administrator") &&
                !BTSecurity.IsInRole("workspace")))
            {
                // With one argument, Response.Redirect ends the response, so base.OnLoad below
                // runs only for permitted users.
                Response.Redirect(BTHttpApplication.AppPaths.Login);
            }
            base.OnLoad(e);
        }

        #endregion

    }
}
