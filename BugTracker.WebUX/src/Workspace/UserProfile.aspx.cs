/*
 * Code-behind for the profile page, built on BaseSecurePage, that only hosts the profile control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BugTracker.WebUX.WebCode;

namespace BugTracker.WebUX.Workspace
{
    public partial class UserProfile : BaseSecurePage
    {
        /// <summary>
        /// Empty here. Anything the base page enforces runs through BaseSecurePage.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }        
    }
}
