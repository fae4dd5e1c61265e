<%@ Page Title="Vocabolario" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="Vocabolario.aspx.cs" Inherits="C2P.Vocabolario" %>
<%@ Register Src="~/mod_ricercaGenerica.ascx" TagPrefix="uc" TagName="mod_ricercaGenerica" %>
<%@ Register Src="~/mod_righePag.ascx" TagPrefix="uc" TagName="mod_righePag" %>
<%@ Register Src="~/mod_vocabolario.ascx" TagPrefix="uc" TagName="mod_vocabolario" %>
<%@ Register Src="~/mod_lemmiVocab.ascx" TagPrefix="uc" TagName="mod_lemmiVocab" %>
<asp:Content ContentPlaceHolderID="Featured" runat="server">
    <div class="row">
        <div class="col-md-8"><uc:mod_ricercaGenerica ID="mod_ricercaGenerica" runat="server" /></div>
        <div class="col-md-4"><uc:mod_righePag ID="mod_righePag1" runat="server" /></div>
    </div>
</asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <div class="row">
        <div class="col-md-8"><uc:mod_vocabolario ID="Mod_vocabolario1" runat="server" /></div>
        <div class="col-md-4"><uc:mod_lemmiVocab ID="Mod_lemmiVocab1" runat="server" /></div>
    </div>
</asp:Content>
