/*
 * Hosts a ChangePassword web control on a page derived from BaseSecurePage; Page_Load is empty, so
 * the page adds no logic of its own.
 */
using System;
using System.Web;
using System.Web.UI;
using BugTracker.WebUX.WebCode;

namespace BugTracker.WebUX.Account
{
    public partial class ChangePassword : BaseSecurePage
    {
        protected System.Web.UI.WebControls.ChangePassword ChangePassword1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
