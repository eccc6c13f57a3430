<%@ WebHandler Language="C#" CodeBehind="Updatalable.ashx.cs" Class="Cube.DLL.API.PersonalCenter.Updatalable" %>
