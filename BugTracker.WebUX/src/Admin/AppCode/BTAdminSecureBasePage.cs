/*
 * Base class for Admin-area pages. It inherits BTBasePage's error handling, and its load step only
 * forwards to the base class.
 */
namespace BugTracker.WebUX.Admin.AppCode
{
    using System;
    using BugTracker.WebUX.WebCode;

    /// <summary>
    /// Base class for pages on the Admin area
    /// </summary>
    public class BTAdminSecureBasePage : BTBasePage
    {
        #region Overriden methods

        /// <summary>
        /// Handles the load of the page; no access check is performed.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Forwarding keeps the standard Page load events firing for pages derived from this
            // class.
            base.OnLoad(e);
        }
        #endregion
	}
}
