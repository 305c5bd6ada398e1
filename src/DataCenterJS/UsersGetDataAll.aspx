<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UsersGetDataAll.aspx.cs" Inherits="EVRIRIX.DataCenterJS.UsersGetDataAll" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>全部用户</title></head>
<body>
<form id="form1" runat="server">
<asp:ListView ID="LvUsers" runat="server">
<LayoutTemplate><table>
<tr><th>用户名</th><th>姓名</th><th>级别名称</th><th>级别</th><th>联系方式</th><th>备注</th><th></th></tr>
<tr id="itemPlaceholder" runat="server" /></table></LayoutTemplate>
<ItemTemplate><tr><td><%# Eval("UserName") %></td><td><%# Eval("TrueName") %></td><td><%# Eval("RankName") %></td><td><%# Eval("RankLevel") %></td>
<td><%# Eval("TouchMethod") %></td><td><%# Eval("Notes") %></td><td><a href="UsersUpdatePwd.aspx?id=<%# Eval("ID") %>">修改密码</a></td></tr></ItemTemplate>
</asp:ListView>
</form>
</body>
</html>
