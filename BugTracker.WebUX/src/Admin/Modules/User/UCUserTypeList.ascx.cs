/*
 * Lists user types in a paged grid sorted by default on Name, fetching rows from the user type
 * service resolved through the IoC container. The pager handler is attached on every request,
 * while the first page is bound only on the initial load. Selecting a row redirects to the user
 * type detail page with the row's data key as imageid. Deleting a row removes that key through the
 * service and rebinds from the first page. The add button opens the detail page without a key.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BugTracker.BTGridView;
using BugTracker.InfoBox;
using BugTracker.WebUX.WebCode;
using BugTacker.Common;
using BugTracker.Core.Infrastructure.Exceptions;
using BugTracker.BusinessEntities.Entities.BTUser;
using BugTracker.BusinessLogic.BTUser;
using Unity;
using System.Web.UI.WebControls.WebParts;

namespace BugTracker.WebUX.Admin.Modules.User
{
	public class UCUserTypeList : System.Web.UI.UserControl
	{
		protected BugTracker.InfoBox.InfoBox ActionInfoBox;
		protected BugTracker.BTGridView.BTGridView ModelBTGridView;
		protected Label AddLabel;
		protected ImageButton AddImageButton;

		#region protected void Page_Load(object sender, EventArgs e)
		protected void Page_Load(object sender, EventArgs e)
		{
			// Delegates are not kept across requests, so the pager handler must be attached on
			// postbacks too, or page changes would not rebind.
			this.ModelBTGridView.BTGridViewPageIndexChanging += new BTGridViewPageIndexChangingHandler(OnPageIndexChanged);

			if (!this.Page.IsPostBack)
			{
				BindData(0, this.ModelBTGridView.PageSize);
			}
		}
		#endregion

		#region private void SetInfoBoxError(string message)
		private void SetInfoBoxError(string message)
		{
			this.ActionInfoBox.Visible = true;
			this.ActionInfoBox.Text = message;
			this.ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Error;
		}
		#endregion

		#region private void OnPageIndexChanged(object sender, BTPagerEventArgs e)
		private void OnPageIndexChanged(object sender, BTPagerEventArgs e)
		{
			BindData(e.PageIndex, this.ModelBTGridView.PageSize);
		}
		#endregion

		#region private void BindData(int pageIndex, int pageSize)
		private void BindData(int pageIndex, int pageSize)
		{
			int virtualCount = 0;

			// Name ascending is used only when no sorter exists yet, so a sort the grid already
			// holds is preserved.
			if (this.ModelBTGridView.PTSorter == null)
			{
				this.ModelBTGridView.PTSorter = new Sorter("Name", System.Web.UI.WebControls.SortDirection.Ascending);
			}

			// PageSort returns one page of rows and writes virtualCount. The grid receives that
			// value as VirtualCount together with the rows.
			IList<UserType> userTypeCol = Global.IoC.Container.Resolve<IUserTypeService>().PageSort(pageIndex, pageSize,
				this.ModelBTGridView.PTSorter.Column, this.ModelBTGridView.PTSorter.GetDirection(), out virtualCount);

			this.ModelBTGridView.VirtualCount = virtualCount;
			this.ModelBTGridView.DataSource = userTypeCol;
			this.ModelBTGridView.DataBind();
		}
		#endregion

		#region protected void ModelBTGridView_RowDataBound(object sender, GridViewRowEventArgs e)
		protected void ModelBTGridView_RowDataBound(object sender, GridViewRowEventArgs e)
		{
			if (e.Row.RowType == DataControlRowType.DataRow)
			{
				// The delete button's client click is set to the confirmation script from the
				// phrase resources.
				ImageButton imageButton = (e.Row.FindControl("DeleteImageButton") as ImageButton);
				if (imageButton != null)
				{
					imageButton.OnClientClick = Resources.Phrases.JavaScriptDeleteConfirm;
				}

				Image TypeImage = (e.Row.FindControl("TypeImage") as Image);
				if (TypeImage != null)
				{
					// p1 selects the user type image source in the image handler. p2 carries the
					// row's ID.
					TypeImage.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + "?p1=" + (int)CommonRoutines.ImageAsset.UserType + "&p2="
						+ (((UserType)e.Row.DataItem).UserTypeID).ToString();
				}
			}
		}
		#endregion

		#region protected void ModelBTGridView_RowCommand(object sender, GridViewCommandEventArgs e)
		protected void ModelBTGridView_RowCommand(object sender, GridViewCommandEventArgs e)
		{
			GridViewRow row;
			if (e.CommandName.Equals("Select"))
			{
				// The command source must be an ImageButton for this cast. Its NamingContainer is
				// the grid row, and the row index selects the data key.
				row = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;

				string link = BTHttpApplication.AppPaths.UserTypeDetail + "?imageid="
					+ this.ModelBTGridView.DataKeys[row.RowIndex].Value.ToString();

				// A one-argument Redirect ends the response, and no later code in the request
				// runs.
				Response.Redirect(link);
			}
			else if (e.CommandName.Equals("Delete"))
			{
				row = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;

				#region data service
				try
				{
					// A non-numeric key makes Convert.ToInt32 throw. That error is not a
					// BugTrackerException, so it is not caught below.
					int imageId = Convert.ToInt32(this.ModelBTGridView.DataKeys[row.RowIndex].Value);
					Global.IoC.Container.Resolve<IUserTypeService>().DeleteObject(imageId);
					ActionInfoBox.Text = Resources.Phrases.DeleteSuccessful;
					ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
					// The grid rebinds from page 0 after a delete, not from the page shown before.
					BindData(0, this.ModelBTGridView.PageSize);
				}
				catch (BugTrackerException be)
				{
					// The rows are not rebound when the delete fails, so the grid still shows the
					// old data.
					SetInfoBoxError(be.Message);
				}
				#endregion
			}
		}
		#endregion

		#region protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
		/// <summary>
		/// Deleting is done in RowCommand; this handler has no body.
		/// </summary>
		protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
		{
		}
		#endregion
		
		#region protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
		protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
		{
			// The link carries no imageid, so no record key reaches the detail page.
			string link = BTHttpApplication.AppPaths.UserTypeDetail;
			Response.Redirect(link);
		}
		#endregion
	}
}
