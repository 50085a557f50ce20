/*
 * Code-behind for the Blue master page; its Page_Load is empty, so this part adds no behaviour of
 * its own beyond MasterPage.
 */
#region Using Directives

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#endregion // Using Directives

namespace BugTracker.WebUX.Styles.Blue.MasterPages
{
    /// <summary>
    /// Code behind class for Blue MasterPage
    /// </summary>
    public partial class Blue : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
