<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCButtonPanel.ascx.cs" Inherits="BugTracker.WebUX.Admin.Modules.Shared.UCButtonPanel" %>
<div class="buttonpanel">
    <asp:Button ID="ReturnButton" runat="server" Visible="false" CausesValidation="false" />
    <asp:Button ID="PreviewButton" runat="server" Visible="false" CausesValidation="false" />
    <asp:Button ID="DeleteButton" runat="server" Visible="false" CausesValidation="false" />
    <asp:Button ID="CancelButton" runat="server" Visible="false" CausesValidation="false" />
    <asp:Button ID="SubmitButton" runat="server" Visible="false" />
</div>
