<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HNCOUNTY_Map.aspx.cs" Inherits="EVRIRIX.HN_Map.HNCOUNTY_Map" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>县级地图</title><script src="../Scripts/site.js"></script></head>
<body>
<form id="form1" runat="server">
信息：<asp:TextBox ID="sendMsg" runat="server" />
次数：<asp:TextBox ID="sendTimes" runat="server" Text="1" />
<div id="map"></div>
<ul id="terminals"></ul>
<script>loadTerminals();</script>
</form>
</body>
</html>
