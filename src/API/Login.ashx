<%@ WebHandler Language="C#" CodeBehind="Login.ashx.cs" Class="Cube.DLL.API.Login" %>
