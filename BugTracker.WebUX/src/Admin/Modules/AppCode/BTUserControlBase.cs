/*
 * Base class for admin detail controls that keeps the record key, an edit flag and the loaded
 * entity in view state, so they survive postbacks of the same page without a session or a new
 * database read.
 */
using System.Web.UI;

namespace BugTracker.WebUX.Admin.Modules.AppCode
{
    /// <summary>
    /// Base user control that keeps the edited key, mode and entity in the view state
    /// </summary>
    public class BTUserControlBase : System.Web.UI.UserControl
    {
        #region Properties

        public int Key
        {
            get
            {
                // An unset view-state entry yields null, which the nullable cast turns into 0, so
                // 0 means no key; IsEdit below follows the same pattern and defaults to false.
                int? key = (int?)ViewState["PRIMARY_KEY"];
                return key.HasValue ? key.Value : 0;
            }
            set
            {
                ViewState["PRIMARY_KEY"] = value;
            }
        }

        public bool IsEdit
        {
            get
            {
                bool? isEdit = (bool?)ViewState["ACTION_MODE_KEY"];
                return isEdit.HasValue ? isEdit.Value : false;
            }
            set
            {
                ViewState["ACTION_MODE_KEY"] = value;
            }
        }

        public object Entity
        {
            get
            {
                // Null means nothing has been loaded yet; anything stored here must be
                // serializable for view state to persist it.
                return ViewState["ENTITY_KEY"];
            }
            set
            {
                ViewState["ENTITY_KEY"] = value;
            }
        }

        #endregion
    }
}
