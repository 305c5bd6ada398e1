<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AreaGroupUpdateById.aspx.cs" Inherits="EVRIRIX.HN_AreaGroup.AreaGroupUpdateById" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改分组</title></head>
<body>
<form id="form1" runat="server">
分组名称：<asp:TextBox ID="txtGroupName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtGroupName" ErrorMessage="必填" /><br />
备注：<asp:TextBox ID="txtNotes" runat="server" /><br />
<asp:Label ID="Label1" runat="server" />
<asp:ImageButton ID="reset" runat="server" AlternateText="重置" OnClick="reset_Click" CausesValidation="false" />
<asp:ImageButton ID="add" runat="server" AlternateText="保存" OnClick="add_Click" OnClientClick="if (window.Page_ClientValidate && !Page_ClientValidate()) return false;" />
<input type="hidden" id="HidCity" runat="server" />
<input type="hidden" id="HidCounty" runat="server" />
<input type="hidden" id="cityName" runat="server" />
<input type="hidden" id="countyName" runat="server" />
</form>
</body>
</html>
