<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCOptions.ascx.cs" Inherits="BugTracker.WebUX.Modules.Shared.UCOptions" %>
<div class="options">
    Project: <asp:DropDownList ID="ProjectDropDown" runat="server" DataTextField="Name" DataValueField="ProjectID" AutoPostBack="true" OnSelectedIndexChanged="ProjectDropDown_OnSelectedIndexChanged" />
</div>
