<%@ WebHandler Language="C#" CodeBehind="PhoneMainArticle.ashx.cs" Class="Cube.DLL.API.Main.PhoneMainArticle" %>
