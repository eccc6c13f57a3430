<%@ WebHandler Language="C#" CodeBehind="RemoveMyArticle.ashx.cs" Class="Cube.DLL.API.Main.RemoveMyArticle" %>
