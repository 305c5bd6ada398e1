<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="EVRIRIX.DAL.WebForm1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>终端监听</title></head>
<body>
<form id="form1" runat="server">
<asp:Button ID="Button1" runat="server" Text="启动监听" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="Button2" OnClick="Button2_Click" />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
