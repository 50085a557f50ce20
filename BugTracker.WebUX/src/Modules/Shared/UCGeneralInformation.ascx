<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCGeneralInformation.ascx.cs" Inherits="BugTracker.WebUX.Modules.Shared.UCGeneralInformation" %>
<h2>Welcome to BugTracker</h2>
<p>BugTracker keeps your projects, their issues, the work logged against them and the people who report them.
Register, sign in and choose a project to see its active and resolved issues.</p>
