<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCIssueList.ascx.cs" Inherits="BugTracker.WebUX.Workspace.Modules.UCIssueList" %>
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<asp:Label ID="AddLabel" runat="server" Text="Add issue" />
<asp:ImageButton ID="AddImageButton" runat="server" ImageUrl="~/Styles/Blue/Images/ico_add.png" AlternateText="Add" CausesValidation="false" OnClick="AddImageButton_Click" />
<btg:BTGridView ID="ModelBTGridView" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="10" DataKeyNames="IssueID"
    OnRowDataBound="ModelBTGridView_RowDataBound" OnRowCommand="ModelBTGridView_RowCommand" OnRowDeleting="ModelBTGridView_RowDeleting">
    <Columns>
        <asp:TemplateField><ItemTemplate><asp:ImageButton ID="SelectImageButton" runat="server" CommandName="Select" CausesValidation="false" ImageUrl="~/Styles/Blue/Images/ico_gv_edit.png" AlternateText="Edit" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Name" HeaderText="Name" SortExpression="Name" HtmlEncode="false" />
        <asp:TemplateField HeaderText="Type" SortExpression="IssueTypeID"><ItemTemplate><asp:Image ID="TypeImage" runat="server" AlternateText="" /> <asp:DropDownList ID="IssueTypeDropDown" runat="server" DataTextField="Name" DataValueField="IssueTypeID" Enabled="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Priority" SortExpression="IssuePriorityTypeID"><ItemTemplate><asp:Image ID="PriorityImage" runat="server" AlternateText="" /> <asp:DropDownList ID="IssuePriorityTypeDropDown" runat="server" DataTextField="Name" DataValueField="IssuePriorityTypeID" Enabled="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Status" SortExpression="IssueStatusTypeID"><ItemTemplate><asp:Image ID="StatusImage" runat="server" AlternateText="" /> <asp:DropDownList ID="IssueStatusTypeDropDown" runat="server" DataTextField="Name" DataValueField="IssueStatusTypeID" Enabled="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Assignee" SortExpression="IssueAssigneeID"><ItemTemplate><asp:DropDownList ID="UserDropDown" runat="server" DataTextField="Name" DataValueField="BTUserID" Enabled="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Severity" SortExpression="IssueSeverityTypeID"><ItemTemplate><asp:Image ID="SeverityImage" runat="server" AlternateText="" /> <asp:DropDownList ID="IssueSeverityTypeDropDown" runat="server" DataTextField="Name" DataValueField="IssueSeverityTypeID" Enabled="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Resolution" SortExpression="IssueResolutionTypeID"><ItemTemplate><asp:Image ID="ResolutionImage" runat="server" AlternateText="" /> <asp:DropDownList ID="IssueResolutionTypeDropDown" runat="server" DataTextField="Name" DataValueField="IssueResolutionTypeID" Enabled="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Active" SortExpression="IsActive"><ItemTemplate><asp:Image runat="server" ImageUrl='<%# BugTracker.WebUX.WebCode.BTHttpApplication.AppPaths.GetActiveImage((bool)Eval("IsActive")) %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:ImageButton ID="DeleteImageButton" runat="server" CommandName="Delete" CausesValidation="false" ImageUrl="~/Styles/Blue/Images/ico_gv_delete.png" AlternateText="Delete" /></ItemTemplate></asp:TemplateField>
    </Columns>
</btg:BTGridView>
