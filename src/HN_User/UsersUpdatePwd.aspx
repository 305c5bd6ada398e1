<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UsersUpdatePwd.aspx.cs" Inherits="EVRIRIX.HN_User.UsersUpdatePwd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改密码</title></head>
<body>
<form id="form1" runat="server">
旧密码：<asp:TextBox ID="txtOldPwd" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtOldPwd" ErrorMessage="必填" /><br />
新密码：<asp:TextBox ID="txtNewPwd" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtNewPwd" ErrorMessage="必填" /><br />
确认新密码：<asp:TextBox ID="txtConfirmPwd" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtConfirmPwd" ErrorMessage="必填" /><br />
<asp:ImageButton ID="reset" runat="server" AlternateText="返回" OnClick="reset_Click" CausesValidation="false" />
<asp:ImageButton ID="add" runat="server" AlternateText="保存" OnClick="add_Click" OnClientClick="if (window.Page_ClientValidate && !Page_ClientValidate()) return false;" />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
