<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProvinceDataStatistics.aspx.cs" Inherits="EVRIRIX.HN_DATA.ProvinceDataStatistics" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>省级数据统计</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
