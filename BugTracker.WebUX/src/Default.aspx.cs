/*
 * Home page code-behind that hides loginLink once BTSecurity reports the user as authenticated,
 * leaving it visible to anonymous visitors.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BugTracker.WebUX.WebCode;

namespace BugTracker.WebUX
{
    public partial class Default : System.Web.UI.Page
    {
        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            // Checked on every request, so the link reappears if the user signs out.
            if (BTSecurity.IsAuthenticated())
            {
                loginLink.Visible = false;
            }
        }

        #endregion
    }
}
