<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Area.aspx.cs" Inherits="EVRIRIX.DataCenter.AreaSet" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>区域</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
