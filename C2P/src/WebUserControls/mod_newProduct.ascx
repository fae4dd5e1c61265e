<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_newProduct.ascx.cs" Inherits="C2P.WebUserControls.mod_newProduct" %>
<%@ Register Src="~/WebUserControls/mod_S_Header.ascx" TagPrefix="uc" TagName="mod_S_Header" %>
<%@ Register Src="~/WebUserControls/mod_S_Costs.ascx" TagPrefix="uc" TagName="mod_S_Costs" %>
<%@ Register Src="~/WebUserControls/mod_S_ExtrPar.ascx" TagPrefix="uc" TagName="mod_S_ExtrPar" %>
<%@ Register Src="~/WebUserControls/mod_S_PackPar.ascx" TagPrefix="uc" TagName="mod_S_PackPar" %>
<%@ Register Src="~/WebUserControls/mod_S_Quot.ascx" TagPrefix="uc" TagName="mod_S_Quot" %>
<%@ Register Src="~/WebUserControls/mod_S_Dies.ascx" TagPrefix="uc" TagName="mod_S_Dies" %>
<%@ Register Src="~/WebUserControls/mod_imgPreview.ascx" TagPrefix="uc" TagName="mod_imgPreview" %>
<div class="row">
    <div class="col-md-9">
        <h2>
            <asp:LinkButton ID="Return" runat="server" PostBackUrl="~/Default" CssClass="btn btn-link"><i class="fa fa-arrow-left"></i></asp:LinkButton>
            <asp:Label ID="lblQuoteType" runat="server" />-<asp:Label ID="lblCodQuote" runat="server" />/<asp:Label ID="lblQuoteRev" runat="server" />
            <small><asp:Label ID="lblStatus" runat="server" CssClass="label label-info" /> <asp:Label ID="lblOffRes" runat="server" CssClass="label label-default" /></small>
            <asp:Label ID="lblIdxQState" runat="server" CssClass="hidden" />
            <asp:HyperLink ID="hlGetPdf" runat="server" ToolTip="PDF"><asp:Image ID="btnGetPdf" runat="server" ImageUrl="~/Content/pdf.svg" Width="24" AlternateText="PDF" /></asp:HyperLink>
            <asp:HyperLink ID="hlRevHist" runat="server"><i class="fa fa-history"></i></asp:HyperLink>
        </h2>
        <div class="btn-group">
            <asp:LinkButton ID="lbHeader" runat="server" CommandArgument="Header" OnClick="lbt_Click"><%: traduci("lbHeader") %></asp:LinkButton>
            <asp:LinkButton ID="lbDiesPar" runat="server" CommandArgument="DiesPar" OnClick="lbt_Click"><%: traduci("lbDiesPar") %></asp:LinkButton>
            <asp:LinkButton ID="lbExtrPar" runat="server" CommandArgument="ExtrPar" OnClick="lbt_Click"><%: traduci("lbExtrPar") %></asp:LinkButton>
            <asp:LinkButton ID="lbPackPar" runat="server" CommandArgument="PackPar" OnClick="lbt_Click"><%: traduci("lbPackPar") %></asp:LinkButton>
            <asp:LinkButton ID="lbCosts" runat="server" CommandArgument="Costs" OnClick="lbt_Click"><%: traduci("lbCosts") %></asp:LinkButton>
            <asp:LinkButton ID="lbQuotation" runat="server" CommandArgument="Quote" OnClick="lbt_Click"><%: traduci("lbQuotation") %></asp:LinkButton>
        </div>
        <uc:mod_S_Header ID="mod_S_Header1" runat="server" />
        <uc:mod_S_Dies ID="mod_S_Dies1" runat="server" />
        <uc:mod_S_ExtrPar ID="mod_S_ExtrPar1" runat="server" />
        <uc:mod_S_PackPar ID="mod_S_PackPar1" runat="server" />
        <uc:mod_S_Costs ID="mod_S_Costs1" runat="server" />
    </div>
    <div class="col-md-3">
        <uc:mod_imgPreview ID="mod_imgPreview" runat="server" />
        <uc:mod_S_Quot ID="mod_S_Quot1" runat="server" />
        <div id="divStato0" runat="server">
            <asp:LinkButton ID="lbCreateOffer" runat="server" CssClass="btn btn-primary btn-block" OnClick="lnkCreateOffer_Click"><%: traduci("lbCreateOffer") %></asp:LinkButton>
        </div>
        <div id="divStato1" runat="server">
            <% if (userIsAdmin) { %>
            <asp:LinkButton ID="lbApprove" runat="server" CssClass="btn btn-success btn-block" OnClick="lbApprove_Click"><%: traduci("lbApprove") %></asp:LinkButton>
            <asp:LinkButton ID="lbReject" runat="server" CssClass="btn btn-danger btn-block" OnClick="lbReject_Click"><%: traduci("lbReject") %></asp:LinkButton>
            <% } %>
        </div>
        <div id="divStato2" runat="server">
            <asp:LinkButton ID="lbRelease" runat="server" CssClass="btn btn-primary btn-block" OnClick="lbRelease_Click"><%: traduci("lbRelease") %></asp:LinkButton>
        </div>
        <div id="divStato3" runat="server">
            <asp:LinkButton ID="lbNewRev" runat="server" CssClass="btn btn-default btn-block" OnClick="lbNewRev_Click"><%: traduci("lbNewRev") %></asp:LinkButton>
        </div>
    </div>
</div>
