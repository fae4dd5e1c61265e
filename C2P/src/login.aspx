<%@ Page Title="Login" Language="C#" MasterPageFile="~/FullPage.Master" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="login" %>
<%@ Register Src="~/mod_login.ascx" TagPrefix="uc" TagName="mod_login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <uc:mod_login ID="Mod_login1" runat="server" />
</asp:Content>
