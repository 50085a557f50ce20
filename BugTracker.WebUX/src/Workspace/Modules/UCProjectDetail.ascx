<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCProjectDetail.ascx.cs" Inherits="BugTracker.WebUX.Workspace.Modules.UCProjectDetail" %>
<%@ Register Src="~/Admin/Modules/Shared/UCButtonPanel.ascx" TagPrefix="uc" TagName="UCButtonPanel" %>
<bti:InfoBox ID="MessageInfoBox" runat="server" />
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<table class="form">
    <tr><td><asp:Label ID="NameLabel" runat="server" AssociatedControlID="NameTextBox" Text="Name" /></td>
        <td><asp:TextBox ID="NameTextBox" runat="server" MaxLength="50" /> <asp:RequiredFieldValidator ID="NameValidator" runat="server" ControlToValidate="NameTextBox" ErrorMessage="Name is required" Text="*" /></td></tr>
    <tr><td><asp:Label ID="DescriptionLabel" runat="server" AssociatedControlID="DescriptionTextBox" Text="Description" /></td>
        <td><asp:TextBox ID="DescriptionTextBox" runat="server" TextMode="MultiLine" /> <asp:RequiredFieldValidator ID="DescriptionValidator" runat="server" ControlToValidate="DescriptionTextBox" ErrorMessage="Description is required" Text="*" /></td></tr>
    <tr><td><asp:Label ID="PlatformTypeLabel" runat="server" AssociatedControlID="PlatformTypeDropDown" Text="Platform" /></td>
        <td><asp:DropDownList ID="PlatformTypeDropDown" runat="server" DataTextField="Name" DataValueField="PlatformTypeID" /></td></tr>
    <tr><td><asp:Label ID="ProjectManagerLabel" runat="server" AssociatedControlID="ProjectManagerDropDown" Text="Project manager" /></td>
        <td><asp:DropDownList ID="ProjectManagerDropDown" runat="server" DataTextField="Name" DataValueField="BTUserID" /></td></tr>
    <tr><td><asp:Label ID="VersionLabel" runat="server" AssociatedControlID="VersionDropDown" Text="Version" /></td>
        <td><asp:DropDownList ID="VersionDropDown" runat="server" DataTextField="Name" DataValueField="VersionID" /></td></tr>
    <tr><td><asp:Label ID="BuildLabel" runat="server" AssociatedControlID="BuildDropDown" Text="Build" /></td>
        <td><asp:DropDownList ID="BuildDropDown" runat="server" DataTextField="Name" DataValueField="BuildID" /></td></tr>
    <tr><td><asp:Label ID="ActiveLabel" runat="server" AssociatedControlID="IsActiveCheckBox" Text="Active" /></td>
        <td><asp:CheckBox ID="IsActiveCheckBox" runat="server" Checked="true" /></td></tr>
</table>
<uc:UCButtonPanel ID="ButtonPanel" runat="server" />
