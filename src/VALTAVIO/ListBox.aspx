<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ListBox.aspx.cs" Inherits="EVRIRIX.VALTAVIO.ListBox" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>ListBox</title></head>
<body>
<form id="form1" runat="server">
<asp:ListBox ID="LB" runat="server" />
</form>
</body>
</html>
