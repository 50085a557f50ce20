<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCIssueDetail.ascx.cs" Inherits="BugTracker.WebUX.Workspace.Modules.UCIssueDetail" %>
<%@ Register Src="~/Admin/Modules/Shared/UCButtonPanel.ascx" TagPrefix="uc" TagName="UCButtonPanel" %>
<bti:InfoBox ID="MessageInfoBox" runat="server" />
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<table class="form">
    <tr><td><asp:Label ID="ProjectLabel" runat="server" AssociatedControlID="ProjectDropDown" Text="Project" /></td>
        <td><asp:DropDownList ID="ProjectDropDown" runat="server" DataTextField="Name" DataValueField="ProjectID" /></td></tr>
    <tr><td><asp:Label ID="CategoryLabel" runat="server" AssociatedControlID="CategoryDropDown" Text="Category" /></td>
        <td><asp:DropDownList ID="CategoryDropDown" runat="server" DataTextField="Name" DataValueField="CategoryID" /></td></tr>
    <tr><td><asp:Label ID="NameLabel" runat="server" AssociatedControlID="NameTextBox" Text="Name" /></td>
        <td><asp:TextBox ID="NameTextBox" runat="server" MaxLength="50" /> <asp:RequiredFieldValidator ID="NameValidator" runat="server" ControlToValidate="NameTextBox" ErrorMessage="Name is required" Text="*" /></td></tr>
    <tr><td><asp:Label ID="DescriptionLabel" runat="server" AssociatedControlID="DescriptionTextBox" Text="Description" /></td>
        <td><asp:TextBox ID="DescriptionTextBox" runat="server" TextMode="MultiLine" /> <asp:RequiredFieldValidator ID="DescriptionValidator" runat="server" ControlToValidate="DescriptionTextBox" ErrorMessage="Description is required" Text="*" /></td></tr>
    <tr><td><asp:Label ID="IssueTypeLabel" runat="server" AssociatedControlID="IssueTypeDropDown" Text="Type" /></td>
        <td><asp:DropDownList ID="IssueTypeDropDown" runat="server" DataTextField="Name" DataValueField="IssueTypeID" />
            <asp:ImageButton ID="AddIssueTypeImage" runat="server" ImageUrl="~/Styles/Blue/Images/ico_add.png" AlternateText="About types" CausesValidation="false" /></td></tr>
    <tr><td><asp:Label ID="IssuePriorityTypeLabel" runat="server" AssociatedControlID="IssuePriorityTypeDropDown" Text="Priority" /></td>
        <td><asp:DropDownList ID="IssuePriorityTypeDropDown" runat="server" DataTextField="Name" DataValueField="IssuePriorityTypeID" /></td></tr>
    <tr><td><asp:Label ID="IssueStatusLabel" runat="server" AssociatedControlID="IssueStatusDropDown" Text="Status" /></td>
        <td><asp:DropDownList ID="IssueStatusDropDown" runat="server" DataTextField="Name" DataValueField="IssueStatusTypeID" /></td></tr>
    <tr><td><asp:Label ID="IssueAssigneeLabel" runat="server" AssociatedControlID="IssueAssigneeDropDown" Text="Assignee" /></td>
        <td><asp:DropDownList ID="IssueAssigneeDropDown" runat="server" DataTextField="Name" DataValueField="BTUserID" /></td></tr>
    <tr><td><asp:Label ID="IssueSeverityTypeLabel" runat="server" AssociatedControlID="IssueSeverityTypeDropDown" Text="Severity" /></td>
        <td><asp:DropDownList ID="IssueSeverityTypeDropDown" runat="server" DataTextField="Name" DataValueField="IssueSeverityTypeID" /></td></tr>
    <tr><td><asp:Label ID="IssueResolutionTypeLabel" runat="server" AssociatedControlID="IssueResolutionTypeDropDown" Text="Resolution" /></td>
        <td><asp:DropDownList ID="IssueResolutionTypeDropDown" runat="server" DataTextField="Name" DataValueField="IssueResolutionTypeID" /></td></tr>
    <tr><td><asp:Label ID="ReproducedLabel" runat="server" AssociatedControlID="ReproducedDropDown" Text="Reproduced" /></td>
        <td><asp:DropDownList ID="ReproducedDropDown" runat="server" DataTextField="Name" DataValueField="ReproducedID" /></td></tr>
    <tr><td><asp:Label ID="ReportedByLabel" runat="server" AssociatedControlID="ReportedByDropDown" Text="Reported by" /></td>
        <td><asp:DropDownList ID="ReportedByDropDown" runat="server" DataTextField="Name" DataValueField="ReportedByID" /></td></tr>
    <tr><td><asp:Label ID="ReportedOnLabel" runat="server" AssociatedControlID="ReportedOnTextBox" Text="Reported on" /></td>
        <td><asp:TextBox ID="ReportedOnTextBox" runat="server" />
            <asp:ImageButton ID="ReportedOnImageButton" runat="server" ImageUrl="~/Styles/Blue/Images/ico_calendar.png" AlternateText="Calendar" CausesValidation="false" />
            <ajaxToolkit:CalendarExtender ID="ReportedOnCalendarExtender" runat="server" TargetControlID="ReportedOnTextBox" PopupButtonID="ReportedOnImageButton" Format="dd-MMM-yyyy" />
            <asp:RequiredFieldValidator ID="ReportedOnValidator" runat="server" ControlToValidate="ReportedOnTextBox" ErrorMessage="Reported on is required" Text="*" /></td></tr>
    <tr><td><asp:Label ID="ResolvedOnLabel" runat="server" AssociatedControlID="ResolvedOnTextBox" Text="Resolved on" /></td>
        <td><asp:TextBox ID="ResolvedOnTextBox" runat="server" />
            <asp:ImageButton ID="ResolvedOnImageButton" runat="server" ImageUrl="~/Styles/Blue/Images/ico_calendar.png" AlternateText="Calendar" CausesValidation="false" />
            <ajaxToolkit:CalendarExtender ID="ResolvedOnCalendarExtender" runat="server" TargetControlID="ResolvedOnTextBox" PopupButtonID="ResolvedOnImageButton" Format="dd-MMM-yyyy" /></td></tr>
    <tr><td><asp:Label ID="CommentLabel" runat="server" AssociatedControlID="CommentTextBox" Text="Comments" /></td>
        <td><asp:TextBox ID="CommentTextBox" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td><asp:Label ID="ActiveLabel" runat="server" AssociatedControlID="IsActiveCheckBox" Text="Active" /></td>
        <td><asp:CheckBox ID="IsActiveCheckBox" runat="server" Checked="true" /></td></tr>
</table>
<uc:UCButtonPanel ID="ButtonPanel" runat="server" />
<asp:Panel ID="PopupPanel" runat="server" CssClass="popup">
    <asp:Panel ID="TitlePanel" runat="server" CssClass="popup-title">Issue types</asp:Panel>
    <p>Issue types are kept by the administrator (Administration, Issue types).</p>
    <asp:Button ID="OkButton" runat="server" Text="OK" CausesValidation="false" UseSubmitBehavior="false" />
    <asp:Button ID="CancelButton" runat="server" Text="Cancel" CausesValidation="false" UseSubmitBehavior="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="AddIssueTypeImage" PopupControlID="PopupPanel" OkControlID="OkButton" CancelControlID="CancelButton" />
