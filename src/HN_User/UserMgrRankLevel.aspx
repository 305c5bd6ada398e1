<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserMgrRankLevel.aspx.cs" Inherits="EVRIRIX.HN_User.UserMgrRankLevel" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>用户管理</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" />
<table>
<tr><th>用户名</th><th>姓名</th><th>级别名称</th><th>级别</th><th>联系方式</th><th>添加时间</th><th>备注</th><th></th></tr>
<asp:Repeater ID="RpUsers" runat="server"><ItemTemplate>
<tr><td><%# Eval("UserName") %></td><td><%# Eval("TrueName") %></td><td><%# Eval("RankName") %></td><td><%# Eval("RankLevel") %></td>
<td><%# Eval("TouchMethod") %></td><td><%# Eval("AddDate") %></td><td><%# Eval("Notes") %></td>
<td><a href="UserUpdateRankLevel.aspx?id=<%# Eval("ID") %>">修改</a> <a href="UsersUpdatePwd.aspx?id=<%# Eval("ID") %>">修改密码</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
