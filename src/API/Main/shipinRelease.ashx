<%@ WebHandler Language="C#" CodeBehind="shipinRelease.ashx.cs" Class="Cube.DLL.API.Main.shipinRelease" %>
