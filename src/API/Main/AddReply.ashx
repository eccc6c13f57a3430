<%@ WebHandler Language="C#" CodeBehind="AddReply.ashx.cs" Class="Cube.DLL.API.Main.AddReply" %>
