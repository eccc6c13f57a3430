<%@ WebHandler Language="C#" CodeBehind="__.ashx.cs" Class="Cube.DLL.API.Login" %>
