/*
 * Resolves a named embedded resource under the BugTracker.Buttons.Resources namespace to a URL the
 * page can serve.
 */
using System;
using System.Web.UI;

namespace BugTracker.Buttons
{
    public class BTButtonHelper
    {
        public static string GetImg(Page page, Type type, string name)
        {
            return page.ClientScript.GetWebResourceUrl(type, string.Format("BugTracker.Buttons.Resources.{0}", name));
        }
    }
}
