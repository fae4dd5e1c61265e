<%@ Page Title="DiesGroupMan" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="DiesGroupMan.aspx.cs" Inherits="C2P.DiesGroupMan" %>
<%@ Register Src="~/WebUserControls/mod_DiesGroupMan.ascx" TagPrefix="uc" TagName="mod_DiesGroupMan" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:mod_DiesGroupMan ID="mod_DiesGroupMan" runat="server" />
</asp:Content>
