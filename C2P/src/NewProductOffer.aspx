<%@ Page Title="NewProductOffer" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="NewProductOffer.aspx.cs" Inherits="C2P.NewProductOffer" %>
<%@ Register Src="~/WebUserControls/mod_newProduct.ascx" TagPrefix="uc" TagName="mod_newProduct" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:mod_newProduct ID="mod_newProduct1" runat="server" />
</asp:Content>
