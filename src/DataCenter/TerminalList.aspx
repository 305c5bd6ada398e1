<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TerminalList.aspx.cs" Inherits="EVRIRIX.DataCenter.TerminalList1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>终端列表</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
