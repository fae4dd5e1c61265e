<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_OfferReport.ascx.cs" Inherits="C2P.WebUserControls.mod_OfferReport" %>
<div id="divHelp" runat="server" class="alert alert-info"><%: traduci("OfferReportHelp") %></div>
<div id="divAnalisys" runat="server">
    <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/OffersArchive" CssClass="btn btn-primary"><%: traduci("OffersArchive") %></asp:HyperLink>
</div>
