<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CountyAdd.aspx.cs" Inherits="EVRIRIX.HN_City.CountyAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加县（市区）</title><script src="../Scripts/site.js"></script></head>
<body>
<form id="form1" runat="server">
县（市区）名称：<asp:TextBox ID="txtCountyName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtCountyName" ErrorMessage="必填" /><br />
所属城市：<select id="city" runat="server" onchange="HidCity.value=value;"><option value="">请选择城市</option></select>
<script>loadCities('city', 'HidCity');</script>
<asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="city" ErrorMessage="请选择城市" /><br />
县（市区）编码：<asp:TextBox ID="txtCountyCode" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtCountyCode" ErrorMessage="必填" /><br />
经度：<asp:TextBox ID="txtLng" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtLng" ErrorMessage="必填" /><asp:CompareValidator ID="CompareValidatorLng" runat="server" ControlToValidate="txtLng" Operator="DataTypeCheck" Type="Double" ErrorMessage="必须是数字" /><br />
纬度：<asp:TextBox ID="txtLat" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtLat" ErrorMessage="必填" /><asp:CompareValidator ID="CompareValidatorLat" runat="server" ControlToValidate="txtLat" Operator="DataTypeCheck" Type="Double" ErrorMessage="必须是数字" /><br />
<asp:ImageButton ID="reset" runat="server" AlternateText="返回" OnClick="reset_Click" CausesValidation="false" />
<asp:ImageButton ID="add" runat="server" AlternateText="保存" OnClick="add_Click" OnClientClick="if (window.Page_ClientValidate && !Page_ClientValidate()) return false;" />
<asp:Label ID="Label1" runat="server" />
<input type="hidden" id="HidCity" runat="server" />
<asp:Label ID="Label2" runat="server" />
</form>
</body>
</html>
