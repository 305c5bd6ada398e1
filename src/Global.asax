<%@ Application Codebehind="Global.asax.cs" Inherits="EVRIRIX.Global" Language="C#" %>
