<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddUser.aspx.cs" Inherits="EVRIRIX.DataCenter.AddUser" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加用户</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
