<%@ Page Title="C2P" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" %>
<asp:Content ContentPlaceHolderID="Featured" runat="server">
    <div class="jumbotron">
        <h1>C2P</h1>
        <p class="lead">Cost to plant: quotes and simulations of extruded profiles.</p>
    </div>
</asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <div class="row">
        <div class="col-md-4"><h3>Quotes</h3><p><a href="ExistingProductOffer">Existing product</a> &middot; <a href="MakeSim">Simulation from an article</a></p></div>
        <div class="col-md-4"><h3>New products</h3><p><a href="NewProductOffer">New product simulation</a></p></div>
        <div class="col-md-4"><h3>Archive</h3><p><a href="OffersArchive">Offers archive</a> &middot; <a href="StdCostList">Standard cost lists</a></p></div>
    </div>
</asp:Content>
