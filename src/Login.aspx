<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="EVRIRIX.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>登录</title></head>
<body>
<form id="form1" runat="server">
  用户名：<asp:TextBox ID="txtUserName" runat="server" /><br />
  密码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /><br />
  <asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" />
  <asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
