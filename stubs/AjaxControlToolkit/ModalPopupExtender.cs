// Stand-in for the AJAX Control Toolkit, which isn't served here. The popup panel starts hidden; a click
// on the target shows it over a background layer, Ok and Cancel hide it (no postback, as in the toolkit).
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : Control
    {
        public string TargetControlID { get; set; }
        public string PopupControlID { get; set; }
        public string OkControlID { get; set; }
        public string CancelControlID { get; set; }

        private string ClientIdOf(string id)
        {
            var c = string.IsNullOrEmpty(id) ? null : NamingContainer.FindControl(id);
            return c == null ? string.Empty : c.ClientID;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            var popup = NamingContainer.FindControl(PopupControlID ?? string.Empty);
            if (popup is WebControl)
                ((WebControl)popup).Style["display"] = "none";
            else if (popup is HtmlControl)
                ((HtmlControl)popup).Style["display"] = "none";
            // This stub always opens the popup at a fixed spot 30% from the top over a
            // transparent, unstyled layer, whereas the toolkit centres it and styles the layer
            // with its BackgroundCssClass.
            string script = string.Format(
                "(function(){{var d=document,p=d.getElementById('{1}'),bg=null;if(!p)return;" +
                "function show(){{bg=d.createElement('div');" +
                "bg.style.cssText='position:fixed;left:0;top:0;width:100%;height:100%;z-index:1000';d.body.appendChild(bg);" +
                "p.style.cssText='display:block;position:fixed;left:50%;top:30%;transform:translate(-50%,0);z-index:1001';return false;}}" +
                "function hide(){{p.style.display='none';if(bg){{d.body.removeChild(bg);bg=null;}}return false;}}" +
                "function on(id,f){{var b=d.getElementById(id);if(b)b.onclick=f;}}" +
                "on('{0}',show);on('{2}',hide);on('{3}',hide);}})();",
                ClientIdOf(TargetControlID), ClientIdOf(PopupControlID), ClientIdOf(OkControlID),
                ClientIdOf(CancelControlID));
            Page.ClientScript.RegisterStartupScript(GetType(), ClientID, script, true);
        }
    }
}
