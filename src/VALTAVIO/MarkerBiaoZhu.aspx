<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MarkerBiaoZhu.aspx.cs" Inherits="EVRIRIX.VALTAVIO.MarkerBiaoZhu" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>标注</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
