<%@ WebHandler Language="C#" CodeBehind="RemoveMyFollow.ashx.cs" Class="Cube.DLL.API.Main.RemoveMyFollow" %>
