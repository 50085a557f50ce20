<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCUserTypeDetail.ascx.cs" Inherits="BugTracker.WebUX.Admin.Modules.User.UCUserTypeDetail" %>
<%@ Register Src="~/Admin/Modules/Shared/UCButtonPanel.ascx" TagPrefix="uc" TagName="UCButtonPanel" %>
<bti:InfoBox ID="MessageInfoBox" runat="server" />
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<table>
<tr><td><asp:Label ID="NameLabel" runat="server" AssociatedControlID="NameTextBox" Text="Name" /></td><td><asp:TextBox ID="NameTextBox" runat="server" MaxLength="50" /> <asp:RequiredFieldValidator ID="NameValidator" runat="server" ControlToValidate="NameTextBox" ErrorMessage="Name is required" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="SelectLabel" runat="server" AssociatedControlID="ImageFileUpload" Text="Image" /></td><td><asp:FileUpload ID="ImageFileUpload" runat="server" /> <asp:RequiredFieldValidator ID="ImageFileUploadValidator" runat="server" ControlToValidate="ImageFileUpload" Enabled="false" /> <asp:Image ID="PreviewImage" runat="server" /></td></tr>
<tr><td><asp:Label ID="ActiveLabel" runat="server" AssociatedControlID="IsActiveCheckBox" Text="Active" /></td><td><asp:CheckBox ID="IsActiveCheckBox" runat="server" Checked="true" /></td></tr>
</table>
<uc:UCButtonPanel ID="ButtonPanel" runat="server" />
