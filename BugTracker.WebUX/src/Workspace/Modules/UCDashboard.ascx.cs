/*
 * Code-behind for a dashboard control that only hosts the active-issue and resolved-issue
 * controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCDashboard : System.Web.UI.UserControl
    {
        #region Page Event(s)
        /// <summary>
        /// Empty, because each embedded issue control handles its own loading.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        { }
        #endregion
    }
}
