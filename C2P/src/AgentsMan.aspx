<%@ Page Title="AgentsMan" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="AgentsMan.aspx.cs" Inherits="C2P.AgentsMan" %>
<%@ Register Src="~/mod_ricercaGenerica.ascx" TagPrefix="uc" TagName="mod_ricercaGenerica" %>
<%@ Register Src="~/mod_righePag.ascx" TagPrefix="uc" TagName="mod_righePag" %>
<%@ Register Src="~/WebUserControls/mod_AgentsMan.ascx" TagPrefix="uc" TagName="mod_AgentsMan" %>
<asp:Content ContentPlaceHolderID="Featured" runat="server">
    <div class="row">
        <div class="col-md-8"><uc:mod_ricercaGenerica ID="mod_ricercaGenerica" runat="server" /></div>
        <div class="col-md-4"><uc:mod_righePag ID="mod_righePag" runat="server" /></div>
    </div>
</asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:mod_AgentsMan ID="mod_AgentsMan" runat="server" />
</asp:Content>
