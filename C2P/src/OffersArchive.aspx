<%@ Page Title="OffersArchive" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="OffersArchive.aspx.cs" Inherits="C2P.OffersArchive" %>
<%@ Register Src="~/WebUserControls/mod_OffersArchive.ascx" TagPrefix="uc" TagName="mod_OffersArchive" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:mod_OffersArchive ID="mod_OffersArchive1" runat="server" />
</asp:Content>
