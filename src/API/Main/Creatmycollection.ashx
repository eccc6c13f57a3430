<%@ WebHandler Language="C#" CodeBehind="Creatmycollection.ashx.cs" Class="Cube.DLL.API.Main.Creatmycollection" %>
