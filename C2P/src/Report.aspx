<%@ Page Title="Report" Language="C#" MasterPageFile="~/JumboPage.Master" AutoEventWireup="true" CodeBehind="Report.aspx.cs" Inherits="C2P.Report" %>
<asp:Content ContentPlaceHolderID="FeaturedContent" runat="server">
    <h1>Report</h1>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <p><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/OffersArchive" CssClass="btn btn-default">Offers archive</asp:HyperLink></p>
</asp:Content>
