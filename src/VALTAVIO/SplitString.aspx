<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SplitString.aspx.cs" Inherits="EVRIRIX.VALTAVIO.SplitString" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>SplitString</title></head>
<body>
<form id="form1" runat="server">
<asp:Button ID="Button1" runat="server" Text="拆分" OnClick="Button1_Click" />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
