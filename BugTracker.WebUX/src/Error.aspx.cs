/*
 * Error page that declares an error control and the default menu control. On every load it sets a
 * fixed title, meta keywords and meta description.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BugTracker.WebUX.Modules.Shared;
using BugTracker.WebUX.Workspace.Modules;

namespace BugTracker.WebUX
{
    public class Error : System.Web.UI.Page
    {
        protected UCError UCError1;
        protected UCDefaultMenu UCDefaultMenu1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // These values are set on postbacks too, since nothing checks IsPostBack.
            this.Page.Title = "Error";
            this.Page.MetaKeywords = "error";
            this.Page.MetaDescription = "custom error page";
        }
    }
}
