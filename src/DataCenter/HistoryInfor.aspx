<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HistoryInfor.aspx.cs" Inherits="EVRIRIX.DataCenter.HistoryInfor" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>历史信息</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
