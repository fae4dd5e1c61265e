<%@ Page Title="RepOffers" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="RepOffers.aspx.cs" Inherits="C2P.RepOffers" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="C2P" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <html:HtmlIframe ID="repView" runat="server" style="width:100%;height:800px;border:0" />
</asp:Content>
