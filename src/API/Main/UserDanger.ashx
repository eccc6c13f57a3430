<%@ WebHandler Language="C#" CodeBehind="UserDanger.ashx.cs" Class="Cube.DLL.API.Main.UserDanger" %>
