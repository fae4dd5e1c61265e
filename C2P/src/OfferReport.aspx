<%@ Page Title="OfferReport" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="OfferReport.aspx.cs" Inherits="C2P.OfferReport" %>
<%@ Register Src="~/WebUserControls/mod_OfferReport.ascx" TagPrefix="uc" TagName="mod_OfferReport" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:mod_OfferReport ID="mod_OfferReport" runat="server" />
</asp:Content>
