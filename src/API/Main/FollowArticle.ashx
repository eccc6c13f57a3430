<%@ WebHandler Language="C#" CodeBehind="FollowArticle.ashx.cs" Class="Cube.DLL.API.Main.FollowArticle" %>
