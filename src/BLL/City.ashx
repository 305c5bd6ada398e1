<%@ WebHandler Language="C#" CodeBehind="City.ashx.cs" Class="EVRIRIX.BLL.City" %>
