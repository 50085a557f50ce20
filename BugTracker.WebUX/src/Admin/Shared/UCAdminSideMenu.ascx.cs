/*
 * Side menu control for the admin area, with adminMenu declared in markup and a separate Menu
 * instance held in the menu field.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Web.Security;
using System.Web.UI;

namespace BugTracker.WebUX.Admin.Shared
{
    public partial class UCAdminSideMenu : System.Web.UI.UserControl
    {
        #region Fields

        private Menu menu = new Menu();

        #endregion

        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {
           // Runs on every request, postbacks included; BuildSiteMapDS has an empty body, so
           // nothing is added to either menu here.
           BuildSiteMapDS(); 
        }

        /// <summary>
        /// Buid Site Menu Datasource
        /// </summary>
        private void BuildSiteMapDS()
        {
         
        }

        #endregion
    }
}
