/*
 * Code-behind for a page that hosts the user-type list control, which does all the work.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BugTracker.WebUX.Admin.Pages.User
{
    public partial class UserTypeList : System.Web.UI.Page
    {
        #region Page Events
        /// <summary>
        /// Empty, because the embedded list control binds its own data.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        { }
        #endregion
    }
}
