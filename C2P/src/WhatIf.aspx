<%@ Page Title="WhatIf" Language="C#" MasterPageFile="~/JumboPage.Master" AutoEventWireup="true" CodeBehind="WhatIf.aspx.cs" Inherits="C2P.WhatIf" %>
<asp:Content ContentPlaceHolderID="FeaturedContent" runat="server">
    <h1>What if</h1>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <p><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/ExistingProductOffer" CssClass="btn btn-default">Existing product</asp:HyperLink>
    <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/NewProductOffer" CssClass="btn btn-default">New product</asp:HyperLink></p>
</asp:Content>
