<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DataIO.aspx.cs" Inherits="EVRIRIX.HN_DATA.DataIO" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Excel数据导入</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
终端：<input type="file" id="fileName" runat="server" />
<asp:Button ID="Button1" runat="server" Text="导入终端" OnClick="Button1_Click" />
<asp:Label ID="Label1" runat="server" /><br />
县（市区）：<input type="file" id="fileCounty" runat="server" />
<asp:Button ID="Button2" runat="server" Text="导入县" OnClick="Button2_Click" />
<asp:Label ID="Label2" runat="server" />
</form>
</body>
</html>
