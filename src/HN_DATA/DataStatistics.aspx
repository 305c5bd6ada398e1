<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DataStatistics.aspx.cs" Inherits="EVRIRIX.HN_DATA.DataStatistics" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>数据统计</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
