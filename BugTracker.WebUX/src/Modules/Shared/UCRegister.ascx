<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCRegister.ascx.cs" Inherits="BugTracker.WebUX.Modules.Shared.UCRegister" %>
<asp:CreateUserWizard ID="RegisterUserWizzard" runat="server" LoginCreatedUser="true"
    OnCreatedUser="RegisterUserWizzard_CreatedUser" OnFinishButtonClick="RegisterUserWizzard_FinishButtonClick">
    <WizardSteps>
        <asp:CreateUserWizardStep ID="CreateUserWizardStep1" runat="server" />
        <asp:WizardStep ID="UserInfoWizardStep" runat="server" Title="Your details">
            <asp:Label ID="FirstNameLabel" runat="server" AssociatedControlID="FirstNameTextBox" Text="First name" />
            <asp:TextBox ID="FirstNameTextBox" runat="server" MaxLength="50" />
            <asp:RequiredFieldValidator ID="FirstNameValidator" runat="server" ControlToValidate="FirstNameTextBox" ErrorMessage="First name is required." Display="Dynamic" /><br />
            <asp:Label ID="LastNameLabel" runat="server" AssociatedControlID="LastNameTextBox" Text="Last name" />
            <asp:TextBox ID="LastNameTextBox" runat="server" MaxLength="50" />
            <asp:RequiredFieldValidator ID="LastNameValidator" runat="server" ControlToValidate="LastNameTextBox" ErrorMessage="Last name is required." Display="Dynamic" /><br />
            <asp:Label ID="WorkLabel" runat="server" AssociatedControlID="WorkPhoneTextBox" Text="Work phone" />
            <asp:TextBox ID="WorkPhoneTextBox" runat="server" MaxLength="50" /><br />
            <asp:Label ID="MobileLabel" runat="server" AssociatedControlID="MobilePhoneTextBox" Text="Mobile phone" />
            <asp:TextBox ID="MobilePhoneTextBox" runat="server" MaxLength="50" /><br />
            <asp:Label ID="EmailLabel" runat="server" AssociatedControlID="EmailTextBox" Text="Email" />
            <asp:TextBox ID="EmailTextBox" runat="server" MaxLength="50" /><br />
            <asp:Label ID="DetailLabel" runat="server" AssociatedControlID="DetailTextBox" Text="Detail" />
            <asp:TextBox ID="DetailTextBox" runat="server" TextMode="MultiLine" />
        </asp:WizardStep>
        <asp:CompleteWizardStep ID="CompleteWizardStep1" runat="server" />
    </WizardSteps>
</asp:CreateUserWizard>
