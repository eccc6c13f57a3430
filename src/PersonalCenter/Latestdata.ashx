<%@ WebHandler Language="C#" CodeBehind="Latestdata.ashx.cs" Class="Cube.DLL.PersonalCenter.Latestdata" %>
