<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCIssueTypeDetail.WithImage.ascx.cs" Inherits="BugTracker.WebUX.Admin.Modules.Issue.UCIssueTypeDetail" %>
<%@ Register Src="~/Admin/Modules/Shared/UCButtonPanel.ascx" TagPrefix="uc" TagName="UCButtonPanel" %>
<bti:InfoBox ID="MessageInfoBox" runat="server" />
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<table>
    <tr><td><asp:Label ID="NameLabel" runat="server" Text="Name" AssociatedControlID="NameTextBox" /></td>
        <td><asp:TextBox ID="NameTextBox" runat="server" MaxLength="50" />
            <asp:RequiredFieldValidator ID="NameValidator" runat="server" ControlToValidate="NameTextBox" ErrorMessage="Name is required" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="ActiveLabel" runat="server" Text="Active" AssociatedControlID="IsActiveCheckBox" /></td>
        <td><asp:CheckBox ID="IsActiveCheckBox" runat="server" Checked="true" /></td></tr>
    <tr><td><asp:Label ID="SelectLabel" runat="server" Text="Image" AssociatedControlID="ImageFileUpload" /></td>
        <td><asp:FileUpload ID="ImageFileUpload" runat="server" />
            <asp:RequiredFieldValidator ID="ImageFileUploadValidator" runat="server" ControlToValidate="ImageFileUpload" ErrorMessage="Select an image" Display="Dynamic" Enabled="false" />
            <asp:Image ID="PreviewImage" runat="server" /></td></tr>
</table>
<uc:UCButtonPanel ID="ButtonPanel" runat="server" />
