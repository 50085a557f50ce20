// Stand-in for the AJAX Control Toolkit, which isn't served here: the plain ScriptManager.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : ScriptManager
    {
    }
}
