<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCWorkLogDetail.ascx.cs" Inherits="BugTracker.WebUX.Workspace.Modules.UCWorkLogDetail" %>
<%@ Register Src="~/Admin/Modules/Shared/UCButtonPanel.ascx" TagPrefix="uc" TagName="UCButtonPanel" %>
<bti:InfoBox ID="MessageInfoBox" runat="server" />
<bti:InfoBox ID="ActionInfoBox" runat="server" />
<asp:ValidationSummary ID="worklogValidationSummary" runat="server" />
<table class="form">
    <tr><td><asp:Label ID="IssueLabel" runat="server" AssociatedControlID="IssueDropDown" Text="Issue" /></td>
        <td><asp:DropDownList ID="IssueDropDown" runat="server" DataTextField="Name" DataValueField="IssueID" /></td></tr>
    <tr><td><asp:Label ID="EntryDateLabel" runat="server" AssociatedControlID="EntryDateTextBox" Text="Date" /></td>
        <td><asp:TextBox ID="EntryDateTextBox" runat="server" />
            <asp:ImageButton ID="EntryDateImageButton" runat="server" ImageUrl="~/Styles/Blue/Images/ico_calendar.png" AlternateText="Calendar" CausesValidation="false" />
            <ajaxToolkit:CalendarExtender ID="EntryDateCalendarExtender" runat="server" TargetControlID="EntryDateTextBox" PopupButtonID="EntryDateImageButton" Format="dd-MMM-yyyy" />
            <asp:RequiredFieldValidator ID="EntryDateValidator" runat="server" ControlToValidate="EntryDateTextBox" ErrorMessage="Date is required" Text="*" /></td></tr>
    <tr><td><asp:Label ID="DetailLabel" runat="server" AssociatedControlID="DetailTextBox" Text="Detail" /></td>
        <td><asp:TextBox ID="DetailTextBox" runat="server" TextMode="MultiLine" /> <asp:RequiredFieldValidator ID="DetailValidator" runat="server" ControlToValidate="DetailTextBox" ErrorMessage="Detail is required" Text="*" /></td></tr>
    <tr><td><asp:Label ID="WorkHoursLabel" runat="server" AssociatedControlID="WorkHoursTextBox" Text="Hours" /></td>
        <td><asp:TextBox ID="WorkHoursTextBox" runat="server" />
            <asp:RequiredFieldValidator ID="WorkHoursValidator" runat="server" ControlToValidate="WorkHoursTextBox" ErrorMessage="Hours are required" Text="*" />
            <asp:CompareValidator ID="WorkHoursCompareValidator" runat="server" ControlToValidate="WorkHoursTextBox" Operator="GreaterThan" ValueToCompare="0" Type="Double" ErrorMessage="Hours must be a number above 0" Text="*" /></td></tr>
    <tr><td><asp:Label ID="ActiveLabel" runat="server" AssociatedControlID="IsActiveCheckBox" Text="Active" /></td>
        <td><asp:CheckBox ID="IsActiveCheckBox" runat="server" Checked="true" /></td></tr>
</table>
<uc:UCButtonPanel ID="ButtonPanel" runat="server" />
