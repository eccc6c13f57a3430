<%@ WebHandler Language="C#" CodeBehind="Mycollection.ashx.cs" Class="Cube.DLL.API.Main.Mycollection" %>
