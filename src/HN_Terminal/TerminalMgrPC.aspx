<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TerminalMgrPC.aspx.cs" Inherits="EVRIRIX.HN_Terminal.TerminalMgrPC" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>终端管理</title></head>
<body>
<form id="form1" runat="server">
名称：<asp:TextBox ID="txtTownName" runat="server" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="搜索" OnClick="ImageButton1_Click" CausesValidation="false" />
<table>
<tr><th>电话</th><th>名称</th><th>分组</th><th>负责人</th><th>负责人电话</th><th>状态</th><th>经度</th><th>纬度</th><th>级别</th><th>类型</th><th>添加时间</th><th>备注</th><th></th></tr>
<asp:Repeater ID="RpList" runat="server"><ItemTemplate>
<tr><td><%# Eval("Phone") %></td><td><%# Eval("TownName") %></td><td><%# Eval("AreaCode") %></td><td><%# Eval("Leader") %></td>
<td><%# Eval("LeaderPhone") %></td><td><%# Eval("Statuss") %></td><td><%# Eval("Lng") %></td><td><%# Eval("Lat") %></td>
<td><%# Eval("RankLevel") %></td><td><%# Eval("Category") %></td><td><%# Eval("AddDate") %></td><td><%# Eval("Notes") %></td>
<td><a href="TerminalUpdateCounty.aspx?id=<%# Eval("ID") %>">修改</a> <a href="../BLL/TerminalAsh.ashx?id=<%# Eval("ID") %>">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
第<asp:Label ID="LbPageNumber" runat="server" Text="1" />页 / 共<asp:Label ID="LbPageCount" runat="server" Text="0" />页
<asp:LinkButton ID="btnPrePage" runat="server" Text="上一页" OnClick="PrePage_Click" CausesValidation="false" />
<asp:LinkButton ID="btnNextPage" runat="server" Text="下一页" OnClick="NextPage_Click" CausesValidation="false" />
<asp:TextBox ID="txtPageNumber" runat="server" Width="40" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtPageNumber" ErrorMessage="请输入页码" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtPageNumber" Operator="DataTypeCheck" Type="Integer" ErrorMessage="页码必须是整数" />
<asp:Button ID="BtnGo" runat="server" Text="Go" OnClick="BtnGo_Click" />
</form>
</body>
</html>
