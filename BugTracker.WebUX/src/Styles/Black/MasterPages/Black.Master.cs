/*
 * Master page for the Black style; its load handler does nothing.
 */
using System;
using System.Web.UI;

namespace BugTracker.WebUX.Styles.Black.MasterPages
{
    public partial class Black : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
