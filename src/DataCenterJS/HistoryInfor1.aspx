<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HistoryInfor1.aspx.cs" Inherits="EVRIRIX.DataCenterJS.HistoryInfor1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>历史信息</title></head>
<body>
<form id="form1" runat="server">
<asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="EVRIRIX.DAL.HistoryInforDAL" SelectMethod="GetDataPagedRankLevel">
<SelectParameters>
<asp:Parameter Name="pageIndex" Type="Int32" DefaultValue="1" />
<asp:Parameter Name="pageSize" Type="Int32" DefaultValue="20" />
<asp:SessionParameter Name="rankLevel" SessionField="ranklevel" Type="String" />
<asp:Parameter Name="rowCount" Type="Int32" Direction="Output" />
<asp:Parameter Name="pageCount" Type="Int32" Direction="Output" />
</SelectParameters>
</asp:ObjectDataSource>
<asp:ListView ID="ListView1" runat="server" DataSourceID="ObjectDataSource1">
<LayoutTemplate><table>
<tr><th>电话</th><th>发送人</th><th>信息</th><th>是否成功</th><th>时间</th></tr>
<tr id="itemPlaceholder" runat="server" /></table></LayoutTemplate>
<ItemTemplate><tr><td><%# Eval("Phone") %></td><td><%# Eval("UserName") %></td><td><%# Eval("Information") %></td>
<td><%# Eval("IsSuccess") %></td><td><%# Eval("DateAdd") %></td></tr></ItemTemplate>
<EmptyDataTemplate>暂无信息</EmptyDataTemplate>
</asp:ListView>
</form>
</body>
</html>
