<%@ WebHandler Language="C#" CodeBehind="yinyueRelease.ashx.cs" Class="Cube.DLL.API.Main.yinyueRelease" %>
