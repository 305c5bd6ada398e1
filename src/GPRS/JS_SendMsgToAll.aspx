<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="JS_SendMsgToAll.aspx.cs" Inherits="EVRIRIX.GPRS.JS_SendMsgToAll" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>群发信息</title><script src="../Scripts/site.js"></script></head>
<body>
<form id="form1" runat="server">
信息：<asp:TextBox ID="sendMsg" runat="server" />
<button type="button" onclick="sendToAll()">全部发送</button>
</form>
</body>
</html>
