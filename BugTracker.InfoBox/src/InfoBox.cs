/*
 * Renders a div holding the HTML-encoded message text, with a CSS class picked from the message
 * type; nothing is written when the text is empty. Text and MessageType are kept in ViewState, so
 * they survive postbacks.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracker.InfoBox
{
    /// <summary>
    /// Shows a message styled by its type (css class "infobox infobox-error|warning|success|info").
    /// </summary>
    public class InfoBox : WebControl
    {
        public enum MsgType
        {
            None, Default, Normal, Info, Information, Instruction, Message, Notice, Success, Success2, Warning, Error
        }

        public InfoBox() : base(HtmlTextWriterTag.Div) { }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? string.Empty; }
            set { ViewState["Text"] = value; }
        }

        public MsgType MessageType
        {
            get { return ViewState["MessageType"] == null ? MsgType.None : (MsgType)ViewState["MessageType"]; }
            set { ViewState["MessageType"] = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (Text.Length == 0)
                return;
            string kind;
            switch (MessageType)
            {
                case MsgType.Error: kind = "error"; break;
                case MsgType.Warning: kind = "warning"; break;
                case MsgType.Success:
                case MsgType.Success2: kind = "success"; break;
                // Every other type falls back to info, None and Information included.
                default: kind = "info"; break;
            }
            // Prepends the type class to any existing CssClass, e.g. Warning with CssClass "wide"
            // gives "infobox infobox-warning wide"; Trim drops the trailing space when CssClass is
            // empty.
            CssClass = ("infobox infobox-" + kind + " " + CssClass).Trim();
            base.Render(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write(HttpUtility.HtmlEncode(Text));
        }
    }
}
