<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MapArea.aspx.cs" Inherits="EVRIRIX.VALTAVIO.MapArea" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>地图区域</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
