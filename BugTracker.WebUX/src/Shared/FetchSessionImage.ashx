<%@ WebHandler Language="C#" CodeBehind="FetchSessionImage.ashx.cs" Class="BugTracker.WebUX.Shared.FetchSessionImage" %>
