/*
 * Page that declares the registration user control and the default menu control as fields. Its own
 * load handler is empty, so the page's code adds no behaviour of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BugTracker.WebUX.Modules.Shared;

namespace BugTracker.WebUX.Account
{
    public class Register : System.Web.UI.Page
    {
        protected UCRegister UCRegister1;
        protected UCDefaultMenu UCDefaultMenu1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
