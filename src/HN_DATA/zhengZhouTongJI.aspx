<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="zhengZhouTongJI.aspx.cs" Inherits="EVRIRIX.HN_DATA.zhengZhouTongJI" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>郑州终端统计</title></head>
<body>
<form id="form1" runat="server">
<div id="container"></div>
<script>var xAxisCategories = <%= xAxisCategories %>; var series = <%= returnValue %>;</script>
</form>
</body>
</html>
