/*
 * Admin form for creating or editing one company record. On the first load it fills the company
 * type list from ICompanyTypeService. If the query string carries a nonzero "imageid", it then
 * loads that company through ICompanyService into the form and into Entity; otherwise it shows the
 * adding message. On submit, Save calls SaveAdding when Entity is null and SaveEditing otherwise.
 * Both write through the service, reload the stored record into Entity and switch the form to
 * update mode, so a second submit updates rather than inserts. A BugTrackerException appears in
 * ActionInfoBox, and Return redirects to the company list.
 */
#region USING DIRECTIVES

using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Unity;

using BugTracker.InfoBox;
using BugTracker.WebUX.WebCode;
using Resources;
using BugTracker.WebUX.Admin.Modules.AppCode;
using BugTracker.Core.Infrastructure;
using BugTracker.Core.Infrastructure.Interfaces;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.BusinessEntities;
using BugTracker.BusinessLogic;
using BugTacker.Common;
using BugTracker.BusinessLogic.Company;
using BugTracker.BusinessEntities.Entities.Company;

#endregion // USING DIRECTIVES


namespace BugTracker.WebUX.Admin.Modules.Company
{
    using Company = BugTracker.BusinessEntities.Entities.Company.Company;

    /// <summary>
    /// Code behind class for UCCompanyDetail
    /// </summary>
    public partial class UCCompanyDetail : BTUserControlBase
    {
        #region PAGE LOAD

        /// <summary>
        /// Fires on page load.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //-initialize the default administration info box
            ActionInfoBox.Text = "Ready";
            // The action box is reset to a neutral "Ready" state on every request, postbacks
            // included, so a message from the previous request does not linger; later steps in the
            // same request may overwrite it.
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.None;

            // This runs on every request, not only the first, because click handlers added in code
            // are not kept between requests; without it Submit and Return would do nothing on
            // postback.
            InitButtonPanel();

            // The list must be bound before ValidateUrlParam, because BindData selects the
            // company's type in it by value and needs its items present.
            if (!Page.IsPostBack)
            {
                //-bind the drop down list
                BindDropDown();

                //-determine state (Adding or Modifying)
                ValidateUrlParam();
            }
        }

        #endregion PAGE LOAD

        #region BIND DROP DOWN LIST

        /// <summary>
        /// Binds the drop down list.
        /// </summary>
        private void BindDropDown()
        {
            ICompanyTypeService theCompanyTypeService = Global.IoC.Container.Resolve<ICompanyTypeService>();
            IList<CompanyType> theModel = theCompanyTypeService.Load();
            CompanyTypeDropDown.DataSource = theModel;
            CompanyTypeDropDown.DataBind();
        }

        #endregion BIND DROP DOWN LIST

        #region DETERMINE PAGE REQUEST

        /// <summary>
        /// Validates the url param to determine state (Adding or Modifying).
        /// </summary>
        private void ValidateUrlParam()
        {
            // The id comes from the "imageid" key. A missing or empty value means adding. A value
            // that fails to parse or parses to 0 leaves theCompanyId at 0, so neither BindData nor
            // SetInfoBoxAdding runs, e.g. "?imageid=abc" or "?imageid=0".
            string theId = Request.QueryString["imageid"];
            if (!string.IsNullOrEmpty(theId))
            {
                int theCompanyId = 0;
                int.TryParse(theId, out theCompanyId);
                if (theCompanyId != 0)
                {
                    // Key is set for any nonzero id before loading, so it holds the id even when
                    // LoadById finds no record.
                    Key = theCompanyId;
                    BindData(theCompanyId);
                }
            }
            else
            {
                SetInfoBoxAdding();
            }
        }

        #endregion DETERMINE PAGE REQUEST

        #region BIND DATA

        /// <summary>
        /// Binds the data.
        /// </summary>
        /// <param name="id">The id.</param>
        private void BindData(int id)
        {
            try
            {
                ICompanyService theCompanyService = Global.IoC.Container.Resolve<ICompanyService>();
                // A null result leaves the form empty, Entity unassigned and no adding or editing
                // message shown.
                Company theCompany = theCompanyService.LoadById(id);
                if (theCompany != null)
                {
                    // Storing the entity is what makes a later Save call SaveEditing instead of
                    // SaveAdding.
                    Entity = theCompany;
                    // Stored text is decoded for display because SaveAdding and SaveEditing encode
                    // these same fields before writing.
                    NameTextBox.Text = CommonRoutines.Decode(theCompany.Name);
                    DescriptionTextBox.Text = CommonRoutines.Decode(theCompany.Description);
                    CommonRoutines.DropDownSelectByValue(CompanyTypeDropDown, theCompany.CompanyTypeID);
                    AddressTextBox.Text = CommonRoutines.Decode(theCompany.Address);
                    PhoneTextBox.Text = CommonRoutines.Decode(theCompany.Phone);
                    IsActiveCheckBox.Checked = theCompany.IsActive;
                    SetInfoBoxUpdating();
                }
            }
            catch (BugTrackerException bt)
            {
                // Only this exception type is turned into an error message; any other exception
                // leaves the method.
                SetInfoBoxError(bt.Message);
            }
        }

        #endregion BIND DATA

        #region INIT BUTTON PANEL

        /// <summary>
        /// Initializes the button panel.
        /// </summary>
        private void InitButtonPanel()
        {
            // The submit caption is not set here; SetInfoBoxAdding or SetInfoBoxUpdating sets it
            // once the mode is known.
            ButtonPanel.PrepareResources();
            ButtonPanel.Submit.Visible = true;
            ButtonPanel.Return.Visible = true;
            ButtonPanel.Submit.Click += new EventHandler(this.SubmitButton_Click);
            ButtonPanel.Return.Click += new EventHandler(this.ReturnButton_Click);
        }

        #endregion INIT BUTTON PANEL

        #region SET INFO BOX

        /// <summary>
        /// Sets the information box adding.
        /// </summary>
        private void SetInfoBoxAdding()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Phrases.AddingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
            // The submit caption follows the mode: Save while adding, Update once a record is
            // loaded or just inserted.
            ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Save;
        }

        /// <summary>
        /// Sets the information box updating.
        /// </summary>
        private void SetInfoBoxUpdating()
        {
            MessageInfoBox.Visible = true;
            MessageInfoBox.Text = Phrases.EditingRecord;
            MessageInfoBox.MessageType = InfoBox.InfoBox.MsgType.Information;
            ButtonPanel.Submit.Text = Resources.Controls.ButtonText_Update;
        }

        /// <summary>
        /// Sets the information box error.
        /// </summary>
        /// <param name="message">The message.</param>
        private void SetInfoBoxError(string message)
        {
            // Errors go to ActionInfoBox, not MessageInfoBox, so the adding or editing message
            // stays visible beside the error; Page_Load resets the action box on the next request.
            ActionInfoBox.Visible = true;
            ActionInfoBox.Text = message;
            ActionInfoBox.MessageType = InfoBox.InfoBox.MsgType.Error;
        }

        #endregion SET INFO BOX

        #region ADDING / UPDATING HELPERS

        /// <summary>
        /// Saves the adding.
        /// </summary>
        private void SaveAdding()
        {
            // The new GUID is stored on the row so the inserted record can be fetched back by
            // LoadByGuid after InsertObject.
            Company item = new Company();
            Guid guid = Guid.NewGuid();

            item.CompanyTypeID = 0;
            // Each text input goes through EnsureMaxLength with its limit (50 for name and phone,
            // 255 for description and address) and then through Encode.
            item.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            item.Description = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(DescriptionTextBox.Text, 255));
            // SelectedValue must be numeric; the conversion runs outside the try, so a conversion
            // error is not shown in the info box but leaves the handler.
            item.CompanyTypeID = Convert.ToInt32(CompanyTypeDropDown.SelectedValue);
            item.Address = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(AddressTextBox.Text, 255));
            item.Phone = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(PhoneTextBox.Text, 50));
            item.IsActive = IsActiveCheckBox.Checked;
            item.IsDeleted = false;
            item.RowGuid = guid;
            // Both timestamps are in UTC.
            item.CreatedOn = DateTime.UtcNow;
            item.ModifiedOn = DateTime.UtcNow;

            try
            {
                ICompanyService theCompanyService = Global.IoC.Container.Resolve<ICompanyService>();
                theCompanyService.InsertObject(item);
                // Reloading by the GUID replaces the unsaved object with the stored one, so Entity
                // is non-null and the next Submit goes to SaveEditing.
                Entity = theCompanyService.LoadByGuid(guid);
                ActionInfoBox.Text = Phrases.InsertSuccessful;
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException bt)
            {
                SetInfoBoxError(bt.Message);
            }
        }

        /// <summary>
        /// Saves the editing.
        /// </summary>
        private void SaveEditing()
        {
            // This works on the entity that BindData or SaveAdding stored; RowGuid and CreatedOn
            // stay as loaded, and only the form fields, IsDeleted and ModifiedOn change.
            Company item = (Company)Entity; 

            item.Name = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(NameTextBox.Text, 50));
            item.Description = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(DescriptionTextBox.Text, 255));
            item.CompanyTypeID = Convert.ToInt32(CompanyTypeDropDown.SelectedValue);
            item.Address = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(AddressTextBox.Text, 255));
            item.Phone = CommonRoutines.Encode(CommonRoutines.EnsureMaxLength(PhoneTextBox.Text, 50));
            item.IsActive = IsActiveCheckBox.Checked;
            item.IsDeleted = false;
            item.ModifiedOn = DateTime.UtcNow;

            try
            {
                ICompanyService theCompanyService = Global.IoC.Container.Resolve<ICompanyService>();
                theCompanyService.UpdateObject(item);
                // The record is reloaded by its own RowGuid so Entity matches what the service
                // stored after the update.
                Entity = theCompanyService.LoadByGuid(item.RowGuid);
                ActionInfoBox.Text = Phrases.UpdateSuccessful;
                SetInfoBoxUpdating();
            }
            catch (BugTrackerException bt)
            {
                SetInfoBoxError(bt.Message);
            }
        }

        #endregion ADDING / UPDATING HELPERS

        #region CRUD
        /// <summary>
        /// Saves the record.
        /// </summary>
        private void Save()
        {
            // Nothing is saved when any validator on the page, such as the required name check,
            // fails.
            if (Page.IsValid)
            {
                // Entity selects the mode: null means no record has been loaded or inserted yet,
                // so the record is added. Example: a first load with "?imageid=7" that finds the
                // record sets Entity, so Submit updates company 7.
                if (Entity == null)
                {
                    SaveAdding();
                }
                else
                {
                    SaveEditing();
                }
            }
        }
        #endregion CRUD

        #region BUTTON EVENTS
        /// <summary>
        /// Handles the Click event of the SubmitButton.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void SubmitButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Handles the Click event of the ReturnButton.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void ReturnButton_Click(object sender, EventArgs e)
        {
            // Response.Redirect ends the current response, so nothing after this call runs for
            // this request.
            Response.Redirect(BTHttpApplication.AppPaths.CompanyList);
        }

        #endregion BUTTON EVENTS
    }
}
