<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="EVRIRIX.HN_DATA.WebForm1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>在线时长</title></head>
<body>
<form id="form1" runat="server">
<asp:Button ID="Button1" runat="server" Text="添加今日记录" OnClick="Button1_Click" />
<asp:Label ID="Label1" runat="server" />
<asp:Button ID="Button2" runat="server" Text="标记6点在线" OnClick="Button2_Click" />
</form>
</body>
</html>
