<%@ WebHandler Language="C#" CodeBehind="Media.ashx.cs" Class="Cube.DLL.API.Media.Media" %>
