<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCIssueResolved.ascx.cs" Inherits="BugTracker.WebUX.Workspace.Modules.UCIssueResolved" %>
<h3>Resolved issues</h3>
<btg:BTGridView ID="ModelBTGridView" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="10" DataKeyNames="IssueID">
    <Columns>
        <asp:BoundField DataField="Name" HeaderText="Name" SortExpression="Name" HtmlEncode="false" />
        <asp:BoundField DataField="Description" HeaderText="Description" SortExpression="Description" HtmlEncode="false" />
        <asp:BoundField DataField="ReportedOn" HeaderText="Reported on" SortExpression="ReportedOn" DataFormatString="{0:dd-MMM-yyyy}" />
    </Columns>
</btg:BTGridView>
