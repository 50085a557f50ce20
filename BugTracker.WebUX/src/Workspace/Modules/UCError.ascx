<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCError.ascx.cs" Inherits="BugTracker.WebUX.Workspace.Modules.UCError" %>
<div class="infobox infobox-error">
    <h2>Sorry, something went wrong.</h2>
    <p>The error has been recorded. Please go back and try again, or return to the home page.</p>
</div>
