/*
 * Has no code logic: Page_Load is empty, so the menu's list items and links are left as declared.
 */
using System;
using Unity;
using BugTracker.WebUX.WebCode;

namespace BugTracker.WebUX.Modules.Shared
{
    public partial class UCDefaultMenu : System.Web.UI.UserControl
    {
        #region Event Methods

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
