<%@ Page Title="Simulation" Language="C#" MasterPageFile="~/JumboPage.Master" AutoEventWireup="true" CodeBehind="Simulation.aspx.cs" Inherits="C2P.Simulation" %>
<asp:Content ContentPlaceHolderID="FeaturedContent" runat="server">
    <h1>Simulation</h1>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <p><a href="NewProductOffer" class="btn btn-default">New product</a></p>
</asp:Content>
