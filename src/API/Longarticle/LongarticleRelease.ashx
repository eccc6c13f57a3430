<%@ WebHandler Language="C#" CodeBehind="LongarticleRelease.ashx.cs" Class="Cube.DLL.API.Longarticle.LongarticleRelease" %>
