#region USING DIRECTIVES

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Resources;
using BugTracker.WebUX.WebCode;
using BugTracker.BusinessLogic;
using BugTracker.BusinessEntities;
using BugTacker.Common;

#endregion // USING DIRECTIVES


namespace BugTracker.WebUX.Modules.Shared
{
    /// <summary>
    /// Code behind class for UCLogin
    /// </summary>
    public partial class UCLogin : System.Web.UI.UserControl
    {
        #region PAGE LOAD

        /// <summary>
        /// Fires on page load.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        #endregion PAGE LOAD
    }
}
