<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserUpdateRankLevel.aspx.cs" Inherits="EVRIRIX.HN_User.UserUpdateRankLevel" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改用户</title><script src="../Scripts/site.js"></script></head>
<body>
<form id="form1" runat="server">
<input type="hidden" id="HidCity" runat="server" />
<input type="hidden" id="HidCounty" runat="server" />
<input type="hidden" id="cityName" runat="server" />
<input type="hidden" id="countyName" runat="server" />
<input type="hidden" id="HidCityName" runat="server" />
<input type="hidden" id="HidCityCode" runat="server" />
<input type="hidden" id="HidCountyName" runat="server" />
<input type="hidden" id="HidCountyCode" runat="server" />
用户名：<asp:TextBox ID="txtUserName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtUserName" ErrorMessage="必填" /><br />
<asp:Label ID="lbUserName" runat="server" /><br />
姓名：<asp:TextBox ID="txtTrueName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtTrueName" ErrorMessage="必填" /><br />
城市：<select id="city" runat="server" onchange="HidCityCode.value=value;HidCityName.value=options[selectedIndex].text;HidCountyCode.value='';HidCountyName.value='';form.submit();"><option value="">请选择城市</option></select>
<script>loadCities('city', 'HidCityCode');</script>
县（市区）：<select id="county" runat="server" DataSourceID="odsCounty" DataTextField="Name" DataValueField="SelfCode" onchange="HidCountyCode.value=value;HidCountyName.value=options[selectedIndex].text;"></select>
<asp:ObjectDataSource ID="odsCounty" runat="server" TypeName="EVRIRIX.BLL.CountyBLL" SelectMethod="GetCountyListByParentCode"><SelectParameters><asp:ControlParameter Name="parentcode" ControlID="HidCityCode" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
<script>document.getElementById('county').value = document.getElementById('HidCountyCode').value;</script>
<br />
联系方式：<asp:TextBox ID="txtTouchMehtod" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtTouchMehtod" ErrorMessage="必填" /><br />
备注：<asp:TextBox ID="txtNotes" runat="server" /><br />
<asp:Label ID="Label1" runat="server" />
<asp:ImageButton ID="reset" runat="server" AlternateText="返回" OnClick="reset_Click" CausesValidation="false" />
<asp:ImageButton ID="add" runat="server" AlternateText="保存" OnClick="add_Click" OnClientClick="if (window.Page_ClientValidate && !Page_ClientValidate()) return false;" />
</form>
</body>
</html>
