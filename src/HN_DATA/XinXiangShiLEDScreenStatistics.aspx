<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="XinXiangShiLEDScreenStatistics.aspx.cs" Inherits="EVRIRIX.HN_DATA.XinXiangShi" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新乡LED屏统计</title></head>
<body>
<form id="form1" runat="server">
<div id="container"></div>
<script>var xAxisCategories = <%= xAxisCategories %>; var series = <%= returnValue %>;</script>
</form>
</body>
</html>
