<%@ Page Title="Settings" Language="C#" MasterPageFile="~/JumboPage.Master" AutoEventWireup="true" CodeBehind="Settings.aspx.cs" Inherits="C2P.Settings" %>
<asp:Content ContentPlaceHolderID="FeaturedContent" runat="server">
    <h1>Settings</h1>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <p><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/Import" CssClass="btn btn-default">Import</asp:HyperLink>
    <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/listValues" CssClass="btn btn-default">List values</asp:HyperLink></p>
</asp:Content>
