<%@ WebHandler Language="C#" CodeBehind="UsersArticle.ashx.cs" Class="Cube.DLL.API.UsersArticle.UsersArticle" %>
