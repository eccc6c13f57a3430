<%@ WebHandler Language="C#" CodeBehind="FollowArticleCenter.ashx.cs" Class="Cube.DLL.API.Main.FollowArticleCenter" %>
