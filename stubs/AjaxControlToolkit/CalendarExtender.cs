// Stand-in for the AJAX Control Toolkit, which isn't served here. No calendar pops up: the textbox
// stays for typing the date (Format shown as its placeholder) and the popup button only focuses it.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class CalendarExtender : Control
    {
        public string TargetControlID { get; set; }
        public string PopupButtonID { get; set; }
        public string Format { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            var box = NamingContainer.FindControl(TargetControlID ?? string.Empty) as WebControl;
            if (box == null)
                return;
            if (!string.IsNullOrEmpty(Format))
                box.Attributes["placeholder"] = Format;
            var button = NamingContainer.FindControl(PopupButtonID ?? string.Empty);
            if (button != null)
                Page.ClientScript.RegisterStartupScript(GetType(), ClientID, string.Format(
                    "document.getElementById('{0}').onclick=function(){{document.getElementById('{1}').focus();return false;}};",
                    button.ClientID, box.ClientID), true);
        }
    }
}
