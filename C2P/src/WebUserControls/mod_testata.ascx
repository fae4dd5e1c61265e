<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_testata.ascx.cs" Inherits="C2P.WebUserControls.mod_testata" %>
<nav class="navbar navbar-inverse navbar-fixed-top">
    <div class="container">
        <div class="navbar-header">
            <button type="button" class="navbar-toggle" data-toggle="collapse" data-target=".navbar-collapse"><span class="icon-bar"></span><span class="icon-bar"></span><span class="icon-bar"></span></button>
            <a id="A4" runat="server" class="navbar-brand" href="~/Default"><img id="imgLogo" runat="server" src="~/Content/logo.svg" alt="C2P" /> <%: titolo %></a>
        </div>
        <div class="navbar-collapse collapse">
            <ul class="nav navbar-nav">
                <li class="<%: liClass("Default") %>"><a runat="server" href="~/Default"><%: traduci("Home") %></a></li>
                <li class="dropdown">
                    <a href="#" class="dropdown-toggle" data-toggle="dropdown"><%: traduci("Quotes") %> <span class="caret"></span></a>
                    <ul class="dropdown-menu">
                        <li class="<%: liClass("ExistingProductOffer") %>"><a runat="server" href="~/ExistingProductOffer"><%: traduci("ExistingProductOffer") %></a></li>
                        <li class="<%: liClass("NewProductOffer") %>"><a runat="server" href="~/NewProductOffer"><%: traduci("NewProductOffer") %></a></li>
                        <li class="<%: liClass("OffersArchive") %>"><a runat="server" href="~/OffersArchive"><%: traduci("OffersArchive") %></a></li>
                    </ul>
                </li>
                <li class="dropdown">
                    <a href="#" class="dropdown-toggle" data-toggle="dropdown"><%: traduci("Reports") %> <span class="caret"></span></a>
                    <ul class="dropdown-menu">
                        <li class="<%: liClass("StdCostList") %>"><a runat="server" href="~/StdCostList"><%: traduci("StdCostList") %></a></li>
                        <li class="<%: liClass("MarginReport") %>"><a runat="server" href="~/MarginReport"><%: traduci("MarginReport") %></a></li>
                        <li class="<%: liClass("OfferReport") %>"><a runat="server" href="~/OfferReport"><%: traduci("OfferReport") %></a></li>
                    </ul>
                </li>
            </ul>
            <ul class="nav navbar-nav navbar-right">
                <li class="dropdown">
                    <a id="aSettings" runat="server" href="#" class="dropdown-toggle" data-toggle="dropdown"><i class="fa fa-cog"></i> <%: traduci("Settings") %> <span class="caret"></span></a>
                    <ul class="dropdown-menu">
                        <li id="liImport" runat="server" visible="false"><a runat="server" href="~/Import"><%: traduci("Import") %></a></li>
                        <li id="liListValues" runat="server" visible="false"><a runat="server" href="~/listValues"><%: traduci("listValues") %></a></li>
                        <li id="liDivider0" runat="server" class="divider"></li>
                        <li id="liPlants" runat="server" visible="false"><a runat="server" href="~/PlantsMan"><%: traduci("PlantsMan") %></a></li>
                        <li id="liAgents" runat="server" visible="false"><a runat="server" href="~/AgentsMan"><%: traduci("AgentsMan") %></a></li>
                        <li id="liRawMat" runat="server" visible="false"><a runat="server" href="~/RawMatMan"><%: traduci("RawMatMan") %></a></li>
                        <li id="liPackage" runat="server" visible="false"><a runat="server" href="~/PackageMan"><%: traduci("PackageMan") %></a></li>
                        <li id="liUtilities" runat="server"><a runat="server" href="~/Utilities"><%: traduci("Utilities") %></a></li>
                        <li id="liCost2Plant" runat="server"><a runat="server" href="~/Cost2Plant"><%: traduci("Cost2Plant") %></a></li>
                        <li id="liDivider1" runat="server" class="divider"></li>
                        <li id="liDiesGroup" runat="server" visible="false"><a runat="server" href="~/DiesGroupMan"><%: traduci("DiesGroupMan") %></a></li>
                        <li id="liTranspCostMan" runat="server" visible="false"><a runat="server" href="~/TranspCostMan"><%: traduci("TranspCostMan") %></a></li>
                        <li id="liDivider2" runat="server" class="divider" visible="false"></li>
                        <li id="liGestVoc" runat="server" visible="false"><a runat="server" href="~/Vocabolario"><%: traduci("Vocabolario") %></a></li>
                        <li id="liUpdateVoc" runat="server" visible="false"><a runat="server" href="~/updateVoc"><%: traduci("updateVoc") %></a></li>
                        <li id="liDivider3" runat="server" class="divider" visible="false"></li>
                        <li id="liUserAdmin" runat="server" visible="false"><a runat="server" href="~/UserAdmin"><%: traduci("UserAdmin") %></a></li>
                    </ul>
                </li>
            </ul>
        </div>
    </div>
</nav>
