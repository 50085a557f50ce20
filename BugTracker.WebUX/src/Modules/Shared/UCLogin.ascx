<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCLogin.ascx.cs" Inherits="BugTracker.WebUX.Modules.Shared.UCLogin" %>
<%@ Register Src="~/Modules/Shared/UCPasswordRecovery.ascx" TagPrefix="uc" TagName="UCPasswordRecovery" %>
<asp:Login ID="Login1" runat="server" DestinationPageUrl="~/Workspace/DashBoard.aspx"
    CreateUserUrl="~/Account/Register.aspx" CreateUserText="Register" />
<uc:UCPasswordRecovery ID="UCPasswordRecovery1" runat="server" />
