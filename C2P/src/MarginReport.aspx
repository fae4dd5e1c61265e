<%@ Page Title="MarginReport" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="MarginReport.aspx.cs" Inherits="C2P.MarginReport" %>
<%@ Register Src="~/WebUserControls/mod_marginReport.ascx" TagPrefix="uc" TagName="mod_marginReport" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:mod_marginReport ID="mod_marginReport" runat="server" />
</asp:Content>
