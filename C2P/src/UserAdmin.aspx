<%@ Page Title="UserAdmin" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="UserAdmin.aspx.cs" Inherits="C2P.UserAdmin" %>
<%@ Register Src="~/WebUserControls/mod_enrollByEmail.ascx" TagPrefix="uc" TagName="mod_enrollByEmail" %>
<%@ Register Src="~/WebUserControls/mod_enrollByAuthKey.ascx" TagPrefix="uc" TagName="mod_enrollByAuthKey" %>
<%@ Register Src="~/WebUserControls/ElencoRichReset.ascx" TagPrefix="uc" TagName="mod_elencoRichResetUtenti" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <div id="divUnauth" runat="server" class="row">
        <div class="col-md-6"><uc:mod_enrollByEmail ID="mod_enrollByEmail1" runat="server" /></div>
        <div class="col-md-6"><uc:mod_enrollByAuthKey ID="mod_enrollByAuthKey1" runat="server" /></div>
    </div>
    <div id="divAdmin" runat="server">
        <h2><%: traduci("UserAdmin") %></h2>
        <uc:mod_elencoRichResetUtenti ID="mod_elencoRichResetUtenti1" runat="server" />
    </div>
</asp:Content>
