<%@ Page Title="C2P" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" %>
<%@ Register Src="~/WebUserControls/mod_newQuote.ascx" TagPrefix="uc" TagName="mod_newQuote" %>
<%@ Register Src="~/WebUserControls/mod_QuoteList.ascx" TagPrefix="uc" TagName="mod_QuoteList" %>
<script runat="server">
    // nuova ricerca o nuova offerta aggiornano l'elenco; un'offerta caricata dall'elenco torna nel modulo
    protected void Page_Load(object sender, EventArgs e)
    {
        mod_newQuote1.eh_newSearchData += (s, a) => mod_QuoteList1.doUpdate();
        mod_newQuote1.eh_newQuote += (s, a) => mod_QuoteList1.doUpdate();
        mod_newQuote1.eh_reset += (s, a) => mod_QuoteList1.reset();
        mod_QuoteList1.eh_loadReq += (s, a) => mod_newQuote1.loadSelData();
    }
</script>
<asp:Content ContentPlaceHolderID="Featured" runat="server">
    <p class="lead">Cost to plant: quotes and simulations of extruded profiles.</p>
</asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <div class="row">
        <div class="col-md-4"><uc:mod_newQuote ID="mod_newQuote1" runat="server" /></div>
        <div class="col-md-8"><uc:mod_QuoteList ID="mod_QuoteList1" runat="server" /></div>
    </div>
</asp:Content>
