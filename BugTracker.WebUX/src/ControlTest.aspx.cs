/*
 * Code-behind for a test page that hosts a form and seven BTButtons controls, adding no page logic
 * of its own.
 */
namespace BugTracker.WebUX
{
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using BugTracker.WebUX.WebCode;

public class ControlTest : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// ASP.NET fills these protected fields with the markup controls whose IDs match their names,
    /// so renaming one means renaming the control ID too.
    /// </summary>
    protected BugTracker.Buttons.BTButtons BTButtons1;
    protected BugTracker.Buttons.BTButtons BTButtons2;
    protected BugTracker.Buttons.BTButtons BTButtons3;
    protected BugTracker.Buttons.BTButtons BTButtons4;
    protected BugTracker.Buttons.BTButtons BTButtons5;
    protected BugTracker.Buttons.BTButtons BTButtons6;
    protected BugTracker.Buttons.BTButtons BTButtons7;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    }
}
