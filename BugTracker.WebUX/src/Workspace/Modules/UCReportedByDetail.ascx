<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCReportedByDetail.ascx.cs" Inherits="BugTracker.WebUX.Workspace.Modules.UCReportedByDetail" %>
<%@ Register Src="~/Admin/Modules/Shared/UCButtonPanel.ascx" TagPrefix="uc" TagName="UCButtonPanel" %>
<bti:InfoBox ID="MessageInfoBox" runat="server" />
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<table class="form">
    <tr><td>First name</td><td><asp:TextBox ID="FirstNameTextBox" runat="server" MaxLength="50" /> <asp:RequiredFieldValidator runat="server" ControlToValidate="FirstNameTextBox" ErrorMessage="First name is required" Text="*" /></td></tr>
    <tr><td>Last name</td><td><asp:TextBox ID="LastNameTextBox" runat="server" MaxLength="50" /> <asp:RequiredFieldValidator runat="server" ControlToValidate="LastNameTextBox" ErrorMessage="Last name is required" Text="*" /></td></tr>
    <tr><td>Work phone</td><td><asp:TextBox ID="WorkPhoneTextBox" runat="server" MaxLength="50" /></td></tr>
    <tr><td>Mobile phone</td><td><asp:TextBox ID="MobilePhoneTextBox" runat="server" MaxLength="50" /></td></tr>
    <tr><td>Email</td><td><asp:TextBox ID="EmailTextBox" runat="server" MaxLength="50" /></td></tr>
    <tr><td>Detail</td><td><asp:TextBox ID="DetailTextBox" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>Company</td><td><asp:DropDownList ID="CompanyDropDown" runat="server" DataTextField="Name" DataValueField="CompanyID" /></td></tr>
    <tr><td>User type</td><td><asp:DropDownList ID="UserTypeDropDown" runat="server" DataTextField="Name" DataValueField="UserTypeID" /></td></tr>
    <tr><td>Active</td><td><asp:CheckBox ID="IsActiveCheckBox" runat="server" Checked="true" /></td></tr>
</table>
<uc:UCButtonPanel ID="ButtonPanel" runat="server" />
