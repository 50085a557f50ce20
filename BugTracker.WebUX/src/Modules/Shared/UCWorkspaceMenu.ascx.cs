/*
 * Highlights the menu entry for the page being shown by adding the class "current" to its list
 * item. On each load it tests the lowercased page name against seven page names in a fixed order
 * and marks only the first match. No item is marked when none match, and the admin link is never
 * marked here.
 */
#region USING DIRECTIVES

using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BugTracker.WebUX.WebCode;
using Resources;
using BugTacker.Common;

#endregion // USING DIRECTIVES


namespace BugTracker.WebUX.Modules.Shared
{
    /// <summary>
    /// Code behind class for UCWorkspaceMenu
    /// </summary>
    public partial class UCWorkspaceMenu : System.Web.UI.UserControl
    {
        #region PAGE LOAD

        /// <summary>
        /// Fires on page load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The tests use Contains on the lowercased name, so their order decides which item is
            // marked if a name holds another, and the page name is fetched again for each test.
            // Example: "Dashboard.aspx" becomes "dashboard.aspx" and marks dashboardli.
            if (CommonRoutines.GetPageName(HttpContext.Current).ToLower().Contains("dashboard.aspx"))
                dashboardli.Attributes.Add("class", "current");
            else if (CommonRoutines.GetPageName(HttpContext.Current).ToLower().Contains("userprofile.aspx"))
                profileli.Attributes.Add("class", "current");
            else if (CommonRoutines.GetPageName(HttpContext.Current).ToLower().Contains("projectlist.aspx"))
                projectli.Attributes.Add("class", "current");
            else if (CommonRoutines.GetPageName(HttpContext.Current).ToLower().Contains("issuelist.aspx"))
                issueli.Attributes.Add("class", "current");
            else if (CommonRoutines.GetPageName(HttpContext.Current).ToLower().Contains("workloglist.aspx"))
                worklogli.Attributes.Add("class", "current");
            else if (CommonRoutines.GetPageName(HttpContext.Current).ToLower().Contains("reportedbylist.aspx"))
                reportedbyli.Attributes.Add("class", "current");
            else if (CommonRoutines.GetPageName(HttpContext.Current).ToLower().Contains("changepassword.aspx"))
                changepwdli.Attributes.Add("class", "current");
        }

        #endregion PAGE LOAD
    }
}
