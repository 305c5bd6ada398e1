<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DataIO.aspx.cs" Inherits="EVRIRIX.DAL.DataIO" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>文本数据导入</title></head>
<body>
<form id="form1" runat="server">
<asp:Button ID="Button1" runat="server" Text="导入" OnClick="Button1_Click" />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
