/*
 * Has no logic of its own: Page_Load is empty and the page only hosts its declared user controls.
 */
using System;
using Unity;
using BugTracker.WebUX.WebCode;

namespace BugTracker.WebUX
{
    public partial class Login : System.Web.UI.Page
    {
        #region Event Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        #endregion
    }
}
