<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCSystemRequirement.ascx.cs" Inherits="BugTracker.WebUX.Modules.Shared.UCSystemRequirement" %>
<h3>System requirements</h3>
<p>A current web browser with cookies and JavaScript enabled.</p>
