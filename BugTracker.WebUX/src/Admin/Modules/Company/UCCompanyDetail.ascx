<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCCompanyDetail.ascx.cs" Inherits="BugTracker.WebUX.Admin.Modules.Company.UCCompanyDetail" %>
<%@ Register Src="~/Admin/Modules/Shared/UCButtonPanel.ascx" TagPrefix="uc" TagName="UCButtonPanel" %>
<bti:InfoBox ID="MessageInfoBox" runat="server" />
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<table>
<tr><td><asp:Label ID="NameLabel" runat="server" AssociatedControlID="NameTextBox" Text="Name" /></td><td><asp:TextBox ID="NameTextBox" runat="server" MaxLength="50" /> <asp:RequiredFieldValidator ID="NameValidator" runat="server" ControlToValidate="NameTextBox" ErrorMessage="Name is required" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="DescriptionLabel" runat="server" AssociatedControlID="DescriptionTextBox" Text="Description" /></td><td><asp:TextBox ID="DescriptionTextBox" runat="server" MaxLength="255" /></td></tr>
<tr><td><asp:Label ID="CompanyTypeLabel" runat="server" AssociatedControlID="CompanyTypeDropDown" Text="Type" /></td><td><asp:DropDownList ID="CompanyTypeDropDown" runat="server" DataTextField="Name" DataValueField="CompanyTypeID" /></td></tr>
<tr><td><asp:Label ID="AddressLabel" runat="server" AssociatedControlID="AddressTextBox" Text="Address" /></td><td><asp:TextBox ID="AddressTextBox" runat="server" MaxLength="255" /></td></tr>
<tr><td><asp:Label ID="PhoneLabel" runat="server" AssociatedControlID="PhoneTextBox" Text="Phone" /></td><td><asp:TextBox ID="PhoneTextBox" runat="server" MaxLength="50" /></td></tr>
<tr><td><asp:Label ID="ActiveLabel" runat="server" AssociatedControlID="IsActiveCheckBox" Text="Active" /></td><td><asp:CheckBox ID="IsActiveCheckBox" runat="server" Checked="true" /></td></tr>
</table>
<uc:UCButtonPanel ID="ButtonPanel" runat="server" />
