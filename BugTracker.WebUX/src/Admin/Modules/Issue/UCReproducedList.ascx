<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCReproducedList.ascx.cs" Inherits="BugTracker.WebUX.Admin.Modules.Issue.UCReproducedList" %>
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<btg:BTGridView ID="ModelBTGridView" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="10" DataKeyNames="ReproducedID"
    OnRowDataBound="ModelBTGridView_RowDataBound" OnRowCommand="ModelBTGridView_RowCommand" OnRowDeleting="ModelBTGridView_RowDeleting">
    <Columns>
        <asp:TemplateField><ItemTemplate><asp:ImageButton ID="SelectImageButton" runat="server" CommandName="Select" CausesValidation="false" ImageUrl="~/Styles/Blue/Images/ico_gv_edit.png" AlternateText="Edit" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Name" SortExpression="Name"><ItemTemplate><%# Eval("Name") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Active"><ItemTemplate><asp:Image ID="ActiveImage" runat="server" ImageUrl='<%# BugTracker.WebUX.WebCode.BTHttpApplication.AppPaths.GetActiveImage((bool)Eval("IsActive")) %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:ImageButton ID="DeleteImageButton" runat="server" CommandName="Delete" CausesValidation="false" ImageUrl="~/Styles/Blue/Images/ico_gv_delete.png" AlternateText="Delete" /></ItemTemplate></asp:TemplateField>
    </Columns>
</btg:BTGridView>
<asp:Label ID="AddLabel" runat="server" Text="Add" />
<asp:ImageButton ID="AddImageButton" runat="server" OnClick="AddImageButton_Click" CausesValidation="false" ImageUrl="~/Styles/Blue/Images/ico_add.png" AlternateText="Add" />
