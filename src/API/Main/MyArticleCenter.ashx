<%@ WebHandler Language="C#" CodeBehind="MyArticleCenter.ashx.cs" Class="Cube.DLL.API.Main.MyArticleCenter" %>
