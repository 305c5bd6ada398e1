<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserAddCounty.aspx.cs" Inherits="EVRIRIX.HN_User.UserAddCounty" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>添加下属用户</title></head>
<body>
<form id="form1" runat="server">
用户名：<asp:TextBox ID="txtUserName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtUserName" ErrorMessage="必填" /><br />
<asp:Label ID="lbUserName" runat="server" /><br />
密码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPwd" ErrorMessage="必填" /><br />
姓名：<asp:TextBox ID="txtTrueName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtTrueName" ErrorMessage="必填" /><br />
级别名称：<asp:TextBox ID="txtRankName" runat="server" ReadOnly="true" /><br />
联系方式：<asp:TextBox ID="txtTouchMehtod" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtTouchMehtod" ErrorMessage="必填" /><br />
备注：<asp:TextBox ID="txtNotes" runat="server" /><br />
<asp:Label ID="Label1" runat="server" />
<asp:ImageButton ID="reset" runat="server" AlternateText="返回" OnClick="reset_Click" CausesValidation="false" />
<asp:ImageButton ID="add" runat="server" AlternateText="保存" OnClick="add_Click" OnClientClick="if (window.Page_ClientValidate && !Page_ClientValidate()) return false;" />
<input type="hidden" id="HidCountyCode" runat="server" />
</form>
</body>
</html>
