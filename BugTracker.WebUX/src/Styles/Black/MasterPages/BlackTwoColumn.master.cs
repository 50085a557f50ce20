/*
 * Code-behind for a two-column master page that only supplies three content placeholders from
 * markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BugTracker.WebUX.Styles.Black.MasterPages
{
    public partial class BlackTwoColumn : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Nothing runs on load. Child pages fill the placeholders.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
