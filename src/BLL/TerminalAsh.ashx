<%@ WebHandler Language="C#" CodeBehind="TerminalAsh.ashx.cs" Class="EVRIRIX.BLL.TerminalAsh" %>
