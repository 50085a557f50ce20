/*
 * Code-behind for an admin master page. Its placeholders and menu controls live in the markup, and
 * it runs no logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BugTracker.WebUX.Admin.Pages.MasterPage
{
    public partial class BlackAdmin : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Nothing runs on load. The layout comes entirely from markup.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        { }
    }
}
