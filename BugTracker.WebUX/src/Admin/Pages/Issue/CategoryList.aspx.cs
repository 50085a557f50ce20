#region USING DIRECTIVES

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BugTracker.WebUX.WebCode;
using Resources;

#endregion // USING DIRECTIVES

namespace BugTracker.WebUX.Admin.Pages.Issue
{
    /// <summary>
    /// Code behind class for category list page
    /// </summary>
    public partial class CategoryList : System.Web.UI.Page
    {
        #region PAGE LOAD

        /// <summary>
        /// Fires on page load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        #endregion PAGE LOAD
    }
}
