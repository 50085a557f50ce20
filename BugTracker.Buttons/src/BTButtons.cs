/*
 * Defines an ASP.NET button whose chosen mode picks an embedded icon, shown as an inline
 * background image and styled by a shared embedded stylesheet. The mode and background URL persist
 * in view state across postbacks. During load, each instance makes sure the page header holds a
 * single stylesheet link. During rendering, the mode is mapped to a resource name, turned into a
 * web resource URL and written out as style and class attributes.
 */
using System;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace BugTracker.Buttons
{
    [ToolboxData("<{0}:BTButtons runat=server></{0}:BTButtons>")]
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class BTButtons : Button
    {
        public enum ButtonMode
        {
            Add,
            Save,
            Cancel,
            ChangePassword,
            Refresh,
            Filter,
            None,
            Return,
            Delete,
            Preview,
            Default
        };

        /// <summary>
        /// When view state holds no mode, the property reads as None, so a button with no mode set
        /// behaves as None.
        /// </summary>
        public ButtonMode ButtonType
        {
            get
            {
                return (this.ViewState["ButtonMode"] == null) ? ButtonMode.None : (ButtonMode)this.ViewState["ButtonMode"];
            }
            set
            {
                this.ViewState["ButtonMode"] = value;
            }
        }

        /// <summary>
        /// Returns an empty string until a value is assigned, and keeps the value across postbacks
        /// through view state.
        /// </summary>
        public string BackgroundImageUrl
        {
            get
            {
                return (this.ViewState["BackgroundImageUrl"] == null) ? string.Empty : (string)this.ViewState["BackgroundImageUrl"];
            }
            set
            {
                this.ViewState["BackgroundImageUrl"] = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (this.Page != null)
            {
                // The URL is resolved against this control's runtime type, so the stylesheet must
                // be embedded in that type's assembly.
                string css = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "BugTracker.Buttons.Resources.btbuttons.css");

                HtmlLink link = new HtmlLink();
                link.Href = css;
                link.ID = "btbuttons";
                link.Attributes.Add("rel", "stylesheet");
                link.Attributes.Add("type", "text/css");

                // The fixed ID lets later buttons on the same page find the link an earlier button
                // added, so the stylesheet is linked only once however many buttons there are.
                var found = false;
                foreach (Control ctrl in this.Page.Header.Controls)
                {
                    if (ctrl.ID == link.ID)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    this.Page.Header.Controls.Add(link);
                }
            }

            // Base load runs after the header link is in place.
            base.OnLoad(e);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // Base attributes are written first, and the style and class below are added after
            // them.
            base.AddAttributesToRender(writer);
            var img = string.Empty;

            // Maps each mode to a resource file stem; for example, Save gives save, which resolves
            // BugTracker.Buttons.Resources.save.png.
            switch (this.ButtonType)
            {
                case ButtonMode.None:
                    img = "";
                    break;
                case ButtonMode.Add:
                    img = "add";
                    break;
                case ButtonMode.Save:
                    img = "save";
                    break;
                case ButtonMode.Cancel:
                    img = "cancel";
                    break;
                case ButtonMode.ChangePassword:
                    img = "pwd";
                    break;
                case ButtonMode.Refresh:
                    img = "refresh";
                    break;
                case ButtonMode.Filter:
                    img = "filter";
                    break;
                case ButtonMode.Default:
                    img = "default";
                    break;
                case ButtonMode.Return:
                    img = "return";
                    break;
                case ButtonMode.Delete:
                    img = "del";
                    break;
                case ButtonMode.Preview:
                    img = "preview";
                    break;
            }

            var icon = this.Page.ClientScript.GetWebResourceUrl(this.GetType(),
                string.Format("BugTracker.Buttons.Resources.{0}.png", img));

            // The icon URL is wrapped in url('...') inside an inline style, so each mode shows its
            // own image, while bt-button ties the element to the shared stylesheet.
            writer.AddAttribute("style", string.Format("background-image:url('{0}');", icon));
            writer.AddAttribute("class", "bt-button");
        }
    }
}
