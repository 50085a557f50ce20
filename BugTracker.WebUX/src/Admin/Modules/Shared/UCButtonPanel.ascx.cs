/*
 * Groups five buttons (Return, Preview, Delete, Cancel and Submit) and exposes each through a
 * read-only property. A hosting control can then show them, change their text and attach click
 * handlers. PrepareResources gives all five their default localized text, so a host that wants
 * other text must set it after that call.
 */
using System;
using System.Web.UI;

namespace BugTracker.WebUX.Admin.Modules.Shared
{
    public partial class UCButtonPanel : UserControl
    {
        public System.Web.UI.WebControls.Button Return
        {
            get { return ReturnButton; }
        }
        public System.Web.UI.WebControls.Button Preview
        {
            get { return PreviewButton; }
        }
        public System.Web.UI.WebControls.Button Delete
        {
            get { return DeleteButton; }
        }
        public System.Web.UI.WebControls.Button Cancel
        {
            get { return CancelButton; }
        }
        public System.Web.UI.WebControls.Button Submit
        {
            get { return SubmitButton; }
        }
        /// <summary>
        /// Does nothing; button texts change only when a host calls PrepareResources.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        public void PrepareResources()
        {
            ReturnButton.Text = Resources.Controls.ButtonText_Return;
            PreviewButton.Text = Resources.Controls.ButtonText_Preview;
            DeleteButton.Text = Resources.Controls.ButtonText_Delete;
            CancelButton.Text = Resources.Controls.ButtonText_Cancel;
            SubmitButton.Text = Resources.Controls.ButtonText_Submit;
        }
    }
}
