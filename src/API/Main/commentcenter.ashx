<%@ WebHandler Language="C#" CodeBehind="commentcenter.ashx.cs" Class="Cube.DLL.API.Main.commentcenter" %>
