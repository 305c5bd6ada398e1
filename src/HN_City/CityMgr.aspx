<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CityMgr.aspx.cs" Inherits="EVRIRIX.HN_City.CityMgr" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>城市管理</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" />
<table>
<tr><th>名称</th><th>编码</th><th>经度</th><th>纬度</th><th></th></tr>
<asp:Repeater ID="RpCity" runat="server"><ItemTemplate>
<tr><td><%# Eval("Name") %></td><td><%# Eval("SelfCode") %></td><td><%# Eval("Lng") %></td><td><%# Eval("Lat") %></td>
<td><a href="UpdateCity.aspx?id=<%# Eval("ID") %>">修改</a> <a href="../BLL/City.ashx?id=<%# Eval("ID") %>">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
