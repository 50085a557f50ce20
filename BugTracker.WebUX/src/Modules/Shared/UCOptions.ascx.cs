using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Unity;
using BugTracker.WebUX.WebCode;
using BugTracker.BusinessLogic.Project;

namespace BugTracker.WebUX.Modules.Shared
{
    public partial class UCOptions : System.Web.UI.UserControl
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // The project list is bound only on the first request, so the user's selection
            // survives postbacks through view state.
            if (!this.Page.IsPostBack)
            {
                BindData();
            }

            // Called on every load so BTSession.ProjectID always matches the drop-down, even when
            // no change event is raised.
            ProjectDropDown_OnSelectedIndexChanged(null, EventArgs.Empty);
        }

        private void BindData()
        {
            ProjectDropDown.DataSource = Global.IoC.Container.Resolve<IProjectService>().Load();
            ProjectDropDown.DataBind();
            // Keeps the project chosen earlier in this session instead of falling back to the first.
            BugTacker.Common.CommonRoutines.DropDownSelectByValue(ProjectDropDown, BTSession.ProjectID);
        }

        protected void ProjectDropDown_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            int projectId = 0;
            // If the value is empty or not a number, TryParse leaves projectId at 0, so the session
            // gets project 0.
            int.TryParse(ProjectDropDown.SelectedValue, out projectId);
            BTSession.ProjectID = projectId;
            // A real change reloads the page, so lists bound before this event show the new project.
            if (sender != null) Response.Redirect(Request.RawUrl);
        }
    }
}
