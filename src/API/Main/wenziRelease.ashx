<%@ WebHandler Language="C#" CodeBehind="wenziRelease.ashx.cs" Class="Cube.DLL.API.Main.wenziRelease" %>
