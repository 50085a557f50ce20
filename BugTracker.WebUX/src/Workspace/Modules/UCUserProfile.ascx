<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCUserProfile.ascx.cs" Inherits="BugTracker.WebUX.Workspace.Modules.UCUserProfile" %>
<%@ Register Src="~/Admin/Modules/Shared/UCButtonPanel.ascx" TagPrefix="uc" TagName="UCButtonPanel" %>
<bti:InfoBox ID="MessageInfoBox" runat="server" />
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<div class="form">
    <asp:Label ID="FirstNameLabel" runat="server" AssociatedControlID="FirstNameTextBox" Text="First name" />
    <asp:TextBox ID="FirstNameTextBox" runat="server" MaxLength="50" />
    <asp:RequiredFieldValidator ID="FirstNameValidator" runat="server" ControlToValidate="FirstNameTextBox" ErrorMessage="First name is required." Display="Dynamic" /><br />
    <asp:Label ID="LastNameLabel" runat="server" AssociatedControlID="LastNameTextBox" Text="Last name" />
    <asp:TextBox ID="LastNameTextBox" runat="server" MaxLength="50" />
    <asp:RequiredFieldValidator ID="LastNameValidator" runat="server" ControlToValidate="LastNameTextBox" ErrorMessage="Last name is required." Display="Dynamic" /><br />
    <asp:Label ID="WorkLabel" runat="server" AssociatedControlID="WorkTextBox" Text="Work phone" />
    <asp:TextBox ID="WorkTextBox" runat="server" MaxLength="50" /><br />
    <asp:Label ID="MobileLabel" runat="server" AssociatedControlID="MobileTextBox" Text="Mobile phone" />
    <asp:TextBox ID="MobileTextBox" runat="server" MaxLength="50" /><br />
    <asp:Label ID="EmailLabel" runat="server" AssociatedControlID="EmailTextBox" Text="Email" />
    <asp:TextBox ID="EmailTextBox" runat="server" MaxLength="50" /><br />
    <asp:Label ID="DetailLabel" runat="server" AssociatedControlID="DetailTextBox" Text="Detail" />
    <asp:TextBox ID="DetailTextBox" runat="server" TextMode="MultiLine" /><br />
    <asp:Label ID="ActiveLabel" runat="server" AssociatedControlID="IsActiveCheckBox" Text="Active" />
    <asp:CheckBox ID="IsActiveCheckBox" runat="server" Checked="true" />
</div>
<uc:UCButtonPanel ID="ButtonPanel" runat="server" />
