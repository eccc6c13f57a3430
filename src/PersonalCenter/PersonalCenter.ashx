<%@ WebHandler Language="C#" CodeBehind="PersonalCenter.ashx.cs" Class="Cube.DLL.PersonalCenter.PersonalCenter" %>
