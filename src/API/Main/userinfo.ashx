<%@ WebHandler Language="C#" CodeBehind="userinfo.ashx.cs" Class="Cube.DLL.API.Main.userinfo" %>
