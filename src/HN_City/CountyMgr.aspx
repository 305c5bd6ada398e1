<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CountyMgr.aspx.cs" Inherits="EVRIRIX.HN_City.CountyMgr" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>县（市区）管理</title><script src="../Scripts/site.js"></script></head>
<body>
<form id="form1" runat="server">
<select id="city" runat="server" onchange="HidCity.value=value;"><option value="">请选择城市</option></select>
<script>loadCities('city', 'HidCity');</script>
<input type="hidden" id="HidCity" runat="server" />
<asp:ImageButton ID="btnSearch" runat="server" AlternateText="搜索" OnClick="btnSearch_Click" CausesValidation="false" />

<asp:Label ID="Label1" runat="server" />
<table>
<tr><th>名称</th><th>上级编码</th><th>编码</th><th>经度</th><th>纬度</th><th></th></tr>
<asp:Repeater ID="RpCounty" runat="server"><ItemTemplate>
<tr><td><%# Eval("Name") %></td><td><%# Eval("ParentCode") %></td><td><%# Eval("SelfCode") %></td><td><%# Eval("Lng") %></td><td><%# Eval("Lat") %></td>
<td><a href="CountyUpdate.aspx?id=<%# Eval("ID") %>">修改</a></td></tr>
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
