<%@ WebHandler Language="C#" CodeBehind="RemoveUseDanger.ashx.cs" Class="Cube.DLL.API.Main.RemoveUseDanger" %>
