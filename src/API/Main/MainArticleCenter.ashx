<%@ WebHandler Language="C#" CodeBehind="MainArticleCenter.ashx.cs" Class="Cube.DLL.API.Main.MainArticleCenter" %>
