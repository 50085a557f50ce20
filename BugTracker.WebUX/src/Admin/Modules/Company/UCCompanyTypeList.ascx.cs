/*
 * Lists company types in a paged, sortable grid, fetching each page from the company type service
 * that is resolved from the IoC container. Page_Load attaches the grid's page-change handler on
 * every request but binds page 0 only on the first load. After that, the grid is rebound only by a
 * page change or a successful delete. A Select row command redirects to the company type detail
 * page with the row's data key as the imageid query value. A Delete row command removes that key
 * through the service and rebinds from page 0. The add button opens the same detail page with no
 * key.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BugTracker.BusinessEntities.Entities.Company;
using BugTracker.BusinessLogic.Company;
using BugTracker.BTGridView;
using BugTracker.InfoBox;
using BugTracker.WebUX.WebCode;
using BugTacker.Common;
using Unity;
using BugTracker.Core.Infrastructure.Exceptions;
using System.Web.UI.WebControls.WebParts;

namespace BugTracker.WebUX.Admin.Modules.Company
{
	public class UCCompanyTypeList : System.Web.UI.UserControl
	{
		protected BugTracker.InfoBox.InfoBox ActionInfoBox;
		protected BugTracker.BTGridView.BTGridView ModelBTGridView;
		protected Label AddLabel;
		protected ImageButton AddImageButton;

		#region protected void Page_Load(object sender, EventArgs e)
		protected void Page_Load(object sender, EventArgs e)
		{
			// The handler is attached again on every request, postbacks included, because delegate
			// subscriptions are not carried between requests. Without it, a pager click would not
			// rebind the grid.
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

			// Sorting defaults to Name ascending only when the grid has no sorter yet. A sorter
			// already held by the grid is kept.
			if (this.ModelBTGridView.PTSorter == null)
			{
				this.ModelBTGridView.PTSorter = new Sorter("Name", System.Web.UI.WebControls.SortDirection.Ascending);
			}

			// The service fills virtualCount through the out parameter. That count goes to the
			// grid as VirtualCount, next to the single page of rows it returns.
			IList<CompanyType> companyTypeCol = Global.IoC.Container.Resolve<ICompanyTypeService>().PageSort(pageIndex, pageSize,
				this.ModelBTGridView.PTSorter.Column, this.ModelBTGridView.PTSorter.GetDirection(), out virtualCount);

			this.ModelBTGridView.VirtualCount = virtualCount;
			this.ModelBTGridView.DataSource = companyTypeCol;
			this.ModelBTGridView.DataBind();
		}
		#endregion

		#region protected void ModelBTGridView_RowDataBound(object sender, GridViewRowEventArgs e)
		protected void ModelBTGridView_RowDataBound(object sender, GridViewRowEventArgs e)
		{
			if (e.Row.RowType == DataControlRowType.DataRow)
			{
				// Delete buttons get the confirmation script from the phrase resources as their
				// client click.
				ImageButton imageButton = (e.Row.FindControl("DeleteImageButton") as ImageButton);
				if (imageButton != null)
				{
					imageButton.OnClientClick = Resources.Phrases.JavaScriptDeleteConfirm;
				}

				// p2 carries the row's CompanyTypeID; for example, an ID of 7 ends the URL with
				// p2=7.
				Image TypeImage = (e.Row.FindControl("TypeImage") as Image);
				if (TypeImage != null)
				{
					// p1 selects the company type image source in the image handler.
					TypeImage.ImageUrl = BTHttpApplication.AppPaths.FetchImageHandler + "?p1=" + (int)CommonRoutines.ImageAsset.CompanyType + "&p2="
						+ ((CompanyType)e.Row.DataItem).CompanyTypeID.ToString();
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
				// CommandSource is cast to ImageButton, so these commands must come from image
				// buttons. The button's NamingContainer is the grid row, whose index picks the
				// data key.
				row = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;

				string link = BTHttpApplication.AppPaths.CompanyTypeDetail + "?imageid="
					+ this.ModelBTGridView.DataKeys[row.RowIndex].Value.ToString();

				// Redirect with one argument ends the current response, so nothing after it runs.
				Response.Redirect(link);
			}
			else if (e.CommandName.Equals("Delete"))
			{
				row = (GridViewRow)((ImageButton)e.CommandSource).NamingContainer;

				#region data service
				try
				{
					// Convert.ToInt32 throws on a key that is not numeric. Only
					// BugTrackerException is caught here, so other errors propagate.
					int imageId = Convert.ToInt32(this.ModelBTGridView.DataKeys[row.RowIndex].Value);
					Global.IoC.Container.Resolve<ICompanyTypeService>().DeleteObject(imageId);
					ActionInfoBox.Text = Resources.Phrases.DeleteSuccessful;
					ActionInfoBox.MessageType = BugTracker.InfoBox.InfoBox.MsgType.Success;
					// After a delete the grid returns to page 0, whatever page the user was
					// viewing.
					BindData(0, this.ModelBTGridView.PageSize);
				}
				catch (BugTrackerException be)
				{
					// On failure the grid is not rebound and keeps showing its previous rows.
					SetInfoBoxError(be.Message);
				}
				#endregion
			}
		}
		#endregion

		#region protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
		/// <summary>
		/// Deletion runs in the RowCommand handler above; this handler does nothing.
		/// </summary>
		protected void ModelBTGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
		{
		}
		#endregion

		#region protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
		protected void AddImageButton_Click(object sender, ImageClickEventArgs e)
		{
			// No query value is added, so the detail page receives no record key.
			string link = BTHttpApplication.AppPaths.CompanyTypeDetail;
			Response.Redirect(link);
		}
		#endregion
	}
}
