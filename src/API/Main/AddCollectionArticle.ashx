<%@ WebHandler Language="C#" CodeBehind="AddCollectionArticle.ashx.cs" Class="Cube.DLL.API.Main.AddCollectionArticle" %>
