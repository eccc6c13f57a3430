<%@ WebHandler Language="C#" CodeBehind="AllTopLongarticle.ashx.cs" Class="Cube.DLL.API.Trend.AllTopLongarticle" %>
