<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCProjectList.ascx.cs" Inherits="BugTracker.WebUX.Workspace.Modules.UCProjectList" %>
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<asp:Label ID="AddLabel" runat="server" Text="Add project" />
<asp:ImageButton ID="AddImageButton" runat="server" ImageUrl="~/Styles/Blue/Images/ico_add.png" AlternateText="Add" CausesValidation="false" OnClick="AddImageButton_Click" />
<btg:BTGridView ID="ModelBTGridView" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="10" DataKeyNames="ProjectID"
    OnRowDataBound="ModelBTGridView_RowDataBound" OnRowCommand="ModelBTGridView_RowCommand" OnRowDeleting="ModelBTGridView_RowDeleting">
    <Columns>
        <asp:TemplateField><ItemTemplate><asp:ImageButton ID="SelectImageButton" runat="server" CommandName="Select" CausesValidation="false" ImageUrl="~/Styles/Blue/Images/ico_gv_edit.png" AlternateText="Edit" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Name" HeaderText="Name" SortExpression="Name" HtmlEncode="false" />
        <asp:BoundField DataField="Description" HeaderText="Description" SortExpression="Description" HtmlEncode="false" />
        <asp:TemplateField HeaderText="Platform" SortExpression="PlatformTypeID"><ItemTemplate>
            <asp:Image ID="PlatformImage" runat="server" AlternateText="" />
            <asp:DropDownList ID="PlatformDropDown" runat="server" DataTextField="Name" DataValueField="PlatformTypeID" Enabled="false" />
        </ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Manager" SortExpression="ProjectManagerID"><ItemTemplate><asp:DropDownList ID="UserDropDown" runat="server" DataTextField="Name" DataValueField="BTUserID" Enabled="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Version" SortExpression="VersionID"><ItemTemplate><asp:DropDownList ID="VersionDropDown" runat="server" DataTextField="Name" DataValueField="VersionID" Enabled="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Build" SortExpression="BuildID"><ItemTemplate><asp:DropDownList ID="BuildDropDown" runat="server" DataTextField="Name" DataValueField="BuildID" Enabled="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Active" SortExpression="IsActive"><ItemTemplate><asp:Image runat="server" ImageUrl='<%# BugTracker.WebUX.WebCode.BTHttpApplication.AppPaths.GetActiveImage((bool)Eval("IsActive")) %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:ImageButton ID="DeleteImageButton" runat="server" CommandName="Delete" CausesValidation="false" ImageUrl="~/Styles/Blue/Images/ico_gv_delete.png" AlternateText="Delete" /></ItemTemplate></asp:TemplateField>
    </Columns>
</btg:BTGridView>
