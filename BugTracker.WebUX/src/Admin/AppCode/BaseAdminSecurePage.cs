using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using BugTracker.WebUX.WebCode;

namespace BugTracker.WebUX.Admin.AppCode
{
    public class BaseAdminSecurePage : BugTracker.WebUX.WebCode.BaseBugTrackerPage
    {
        /// <summary>
        /// Calls base.OnLoad, so the base class's load logic and the Load event run for derived
        /// pages.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

    }

}
