<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCReportedByList.ascx.cs" Inherits="BugTracker.WebUX.Workspace.Modules.UCReportedByList" %>
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<asp:Label ID="AddLabel" runat="server" Text="Add person" />
<asp:ImageButton ID="AddImageButton" runat="server" ImageUrl="~/Styles/Blue/Images/ico_add.png" AlternateText="Add" CausesValidation="false" OnClick="AddImageButton_Click" />
<btg:BTGridView ID="ModelBTGridView" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="10" DataKeyNames="ReportedByID"
    OnRowDataBound="ModelBTGridView_RowDataBound" OnRowCommand="ModelBTGridView_RowCommand" OnRowDeleting="ModelBTGridView_RowDeleting">
    <Columns>
        <asp:TemplateField><ItemTemplate><asp:ImageButton ID="SelectImageButton" runat="server" CommandName="Select" CausesValidation="false" ImageUrl="~/Styles/Blue/Images/ico_gv_edit.png" AlternateText="Edit" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="FirstName" HeaderText="First name" SortExpression="FirstName" HtmlEncode="false" />
        <asp:BoundField DataField="LastName" HeaderText="Last name" SortExpression="LastName" HtmlEncode="false" />
        <asp:BoundField DataField="Email" HeaderText="Email" SortExpression="Email" HtmlEncode="false" />
        <asp:TemplateField HeaderText="Company" SortExpression="CompanyID"><ItemTemplate><asp:Image ID="CompanyImage" runat="server" AlternateText="" /> <asp:DropDownList ID="CompanyDropDown" runat="server" DataTextField="Name" DataValueField="CompanyID" Enabled="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="User type" SortExpression="UserTypeID"><ItemTemplate><asp:Image ID="UserImage" runat="server" AlternateText="" /> <asp:DropDownList ID="UserTypeDropDown" runat="server" DataTextField="Name" DataValueField="UserTypeID" Enabled="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Active" SortExpression="IsActive"><ItemTemplate><asp:Image runat="server" ImageUrl='<%# BugTracker.WebUX.WebCode.BTHttpApplication.AppPaths.GetActiveImage((bool)Eval("IsActive")) %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:ImageButton ID="DeleteImageButton" runat="server" CommandName="Delete" CausesValidation="false" ImageUrl="~/Styles/Blue/Images/ico_gv_delete.png" AlternateText="Delete" /></ItemTemplate></asp:TemplateField>
    </Columns>
</btg:BTGridView>
