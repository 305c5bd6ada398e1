<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UpdateCity.aspx.cs" Inherits="EVRIRIX.HN_City.UpdateCity" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改城市</title></head>
<body>
<form id="form1" runat="server">
城市名称：<asp:TextBox ID="txtCityName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtCityName" ErrorMessage="必填" /><br />
城市编码：<asp:TextBox ID="txtCityCode" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtCityCode" ErrorMessage="必填" /><br />
经度：<asp:TextBox ID="txtLng" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtLng" ErrorMessage="必填" /><asp:CompareValidator ID="CompareValidatorLng" runat="server" ControlToValidate="txtLng" Operator="DataTypeCheck" Type="Double" ErrorMessage="必须是数字" /><br />
纬度：<asp:TextBox ID="txtLat" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtLat" ErrorMessage="必填" /><asp:CompareValidator ID="CompareValidatorLat" runat="server" ControlToValidate="txtLat" Operator="DataTypeCheck" Type="Double" ErrorMessage="必须是数字" /><br />
<asp:ImageButton ID="reset" runat="server" AlternateText="重置" OnClick="reset_Click" CausesValidation="false" />
<asp:ImageButton ID="add" runat="server" AlternateText="保存" OnClick="add_Click" OnClientClick="if (window.Page_ClientValidate && !Page_ClientValidate()) return false;" />
<asp:Label ID="Label2" runat="server" />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
