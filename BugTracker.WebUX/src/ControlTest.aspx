<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ControlTest.aspx.cs" Inherits="BugTracker.WebUX.ControlTest" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Control test</title></head>
<body>
<form id="form1" runat="server">
    <btb:BTButtons ID="BTButtons1" runat="server" ButtonType="Add" Text="Add" />
    <btb:BTButtons ID="BTButtons2" runat="server" ButtonType="Save" Text="Save" />
    <btb:BTButtons ID="BTButtons3" runat="server" ButtonType="Cancel" Text="Cancel" />
    <btb:BTButtons ID="BTButtons4" runat="server" ButtonType="ChangePassword" Text="Change password" />
    <btb:BTButtons ID="BTButtons5" runat="server" ButtonType="Refresh" Text="Refresh" />
    <btb:BTButtons ID="BTButtons6" runat="server" ButtonType="Filter" Text="Filter" />
    <btb:BTButtons ID="BTButtons7" runat="server" ButtonType="Delete" Text="Delete" />
</form>
</body>
</html>
