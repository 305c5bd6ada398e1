<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CountyLEDStatistics.aspx.cs" Inherits="EVRIRIX.HN_DATA.CountyLEDStatistics" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>县级LED屏统计</title></head>
<body>
<form id="form1" runat="server">
<div id="container"></div>
<script>var xAxisCategories = <%= xAxisCategories %>; var series = <%= returnValue %>;</script>
</form>
</body>
</html>
