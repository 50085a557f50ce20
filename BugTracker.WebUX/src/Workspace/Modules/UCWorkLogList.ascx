<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCWorkLogList.ascx.cs" Inherits="BugTracker.WebUX.Workspace.Modules.UCWorkLogList" %>
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<asp:Label ID="AddLabel" runat="server" Text="Add work log entry" />
<asp:ImageButton ID="AddImageButton" runat="server" ImageUrl="~/Styles/Blue/Images/ico_add.png" AlternateText="Add" CausesValidation="false" OnClick="AddImageButton_Click" />
<btg:BTGridView ID="ModelBTGridView" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="10" DataKeyNames="WorkLogID"
    OnRowDataBound="ModelBTGridView_RowDataBound" OnRowCommand="ModelBTGridView_RowCommand" OnRowDeleting="ModelBTGridView_RowDeleting">
    <Columns>
        <asp:TemplateField><ItemTemplate><asp:ImageButton ID="SelectImageButton" runat="server" CommandName="Select" CausesValidation="false" ImageUrl="~/Styles/Blue/Images/ico_gv_edit.png" AlternateText="Edit" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Issue" SortExpression="IssueID"><ItemTemplate><asp:DropDownList ID="IssueDropDown" runat="server" DataTextField="Name" DataValueField="IssueID" Enabled="false" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="EntryDate" HeaderText="Date" SortExpression="EntryDate" DataFormatString="{0:dd-MMM-yyyy}" />
        <asp:BoundField DataField="Detail" HeaderText="Detail" SortExpression="Detail" HtmlEncode="false" />
        <asp:BoundField DataField="WorkHours" HeaderText="Hours" SortExpression="WorkHours" />
        <asp:TemplateField HeaderText="Active" SortExpression="IsActive"><ItemTemplate><asp:Image runat="server" ImageUrl='<%# BugTracker.WebUX.WebCode.BTHttpApplication.AppPaths.GetActiveImage((bool)Eval("IsActive")) %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:ImageButton ID="DeleteImageButton" runat="server" CommandName="Delete" CausesValidation="false" ImageUrl="~/Styles/Blue/Images/ico_gv_delete.png" AlternateText="Delete" /></ItemTemplate></asp:TemplateField>
    </Columns>
</btg:BTGridView>
