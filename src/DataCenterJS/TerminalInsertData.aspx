<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TerminalInsertData.aspx.cs" Inherits="EVRIRIX.DataCenterJS.TerminalInsertData" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加终端</title><script src="../Scripts/site.js"></script></head>
<body>
<form id="form1" runat="server">
<input type="hidden" id="HidCity" runat="server" />
<input type="hidden" id="HidCounty" runat="server" />
电话：<asp:TextBox ID="txtPhone" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtPhone" ErrorMessage="必填" /><br />
名称：<asp:TextBox ID="txtTownName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtTownName" ErrorMessage="必填" /><br />
负责人：<asp:TextBox ID="txtLeader" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtLeader" ErrorMessage="必填" /><br />
负责人电话：<asp:TextBox ID="txtLeaderPhone" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtLeaderPhone" ErrorMessage="必填" /><br />
状态：<select id="txtStatus" runat="server"><option value="在线">在线</option><option value="离线">离线</option></select><br />
经度：<asp:TextBox ID="txtLng" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtLng" ErrorMessage="必填" /><asp:CompareValidator ID="CompareValidatorLng" runat="server" ControlToValidate="txtLng" Operator="DataTypeCheck" Type="Double" ErrorMessage="必须是数字" /><br />
纬度：<asp:TextBox ID="txtLat" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtLat" ErrorMessage="必填" /><asp:CompareValidator ID="CompareValidatorLat" runat="server" ControlToValidate="txtLat" Operator="DataTypeCheck" Type="Double" ErrorMessage="必须是数字" /><br />
类型：<select id="txtCatgeory" runat="server"><option value="0">气象终端</option><option value="1">LED屏</option></select><br />
城市：<select id="txtCity" runat="server" onchange="HidCity.value=value;HidCounty.value='';form.submit();"><option value="">请选择城市</option></select>
<script>loadCities('txtCity', 'HidCity');</script>
<asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtCity" ErrorMessage="请选择城市" /><br />
县（市区）：<select id="txtCounty" runat="server" DataSourceID="odsCounty" DataTextField="Name" DataValueField="SelfCode" onchange="HidCounty.value=value;"></select>
<asp:ObjectDataSource ID="odsCounty" runat="server" TypeName="EVRIRIX.BLL.CountyBLL" SelectMethod="GetCountyListByParentCode"><SelectParameters><asp:ControlParameter Name="parentcode" ControlID="HidCity" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
<script>document.getElementById('txtCounty').value = document.getElementById('HidCounty').value;</script>
<asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtCounty" ErrorMessage="请选择县（市区）" /><br />
备注：<asp:TextBox ID="txtNotes" runat="server" /><br />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="返回" OnClick="ImageButton1_Click" CausesValidation="false" />
<asp:ImageButton ID="reset" runat="server" AlternateText="重置" OnClick="reset_Click" CausesValidation="false" />
<asp:ImageButton ID="add" runat="server" AlternateText="保存" OnClick="add_Click" OnClientClick="if (window.Page_ClientValidate && !Page_ClientValidate()) return false;" />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
