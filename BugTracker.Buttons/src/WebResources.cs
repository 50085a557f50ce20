using System.Web.UI;

[assembly: WebResource("BugTracker.Buttons.Resources.btbuttons.css", "text/css")]
[assembly: WebResource("BugTracker.Buttons.Resources.add.png", "image/png")]
[assembly: WebResource("BugTracker.Buttons.Resources.save.png", "image/png")]
[assembly: WebResource("BugTracker.Buttons.Resources.cancel.png", "image/png")]
[assembly: WebResource("BugTracker.Buttons.Resources.pwd.png", "image/png")]
[assembly: WebResource("BugTracker.Buttons.Resources.refresh.png", "image/png")]
[assembly: WebResource("BugTracker.Buttons.Resources.filter.png", "image/png")]
[assembly: WebResource("BugTracker.Buttons.Resources.default.png", "image/png")]
[assembly: WebResource("BugTracker.Buttons.Resources.return.png", "image/png")]
[assembly: WebResource("BugTracker.Buttons.Resources.del.png", "image/png")]
[assembly: WebResource("BugTracker.Buttons.Resources.preview.png", "image/png")]
// ButtonMode.None asks for "BugTracker.Buttons.Resources..png" (no icon name): none.png
[assembly: WebResource("BugTracker.Buttons.Resources..png", "image/png")]
