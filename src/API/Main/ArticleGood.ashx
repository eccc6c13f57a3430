<%@ WebHandler Language="C#" CodeBehind="ArticleGood.ashx.cs" Class="Cube.DLL.API.Main.ArticleGood" %>
