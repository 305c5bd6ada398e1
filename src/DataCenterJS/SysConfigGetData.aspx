<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SysConfigGetData.aspx.cs" Inherits="EVRIRIX.DataCenterJS.SysConfigGetData" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>系统参数</title></head>
<body>
<form id="form1" runat="server">
服务器IP：<asp:TextBox ID="txtIp" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtIp" ErrorMessage="必填" /><br />
端口：<asp:TextBox ID="txtPort" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPort" ErrorMessage="必填" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtPort" Type="Integer" MinimumValue="1" MaximumValue="65535" ErrorMessage="端口必须是1-65535的整数" /><br />
<asp:ImageButton ID="add" runat="server" AlternateText="保存" OnClick="add_Click" OnClientClick="if (window.Page_ClientValidate && !Page_ClientValidate()) return false;" />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
