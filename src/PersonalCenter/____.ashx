<%@ WebHandler Language="C#" CodeBehind="____.ashx.cs" Class="Cube.DLL.PersonalCenter.PersonalCenter" %>
