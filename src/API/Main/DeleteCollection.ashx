<%@ WebHandler Language="C#" CodeBehind="DeleteCollection.ashx.cs" Class="Cube.DLL.API.Main.DeleteCollection" %>
