<%@ WebHandler Language="C#" CodeBehind="FetchImage.ashx.cs" Class="BugTracker.WebUX.Shared.FetchImage" %>
