<%@ Application Language="C#" CodeBehind="Global.asax.cs" Inherits="BugTracker.WebUX.Global" %>
