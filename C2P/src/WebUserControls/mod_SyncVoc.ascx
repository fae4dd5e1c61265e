<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_SyncVoc.ascx.cs" Inherits="C2P.WebUserControls.mod_SyncVoc" %>
<table class="table table-condensed">
    <tr><th>Local</th><td><asp:Label ID="lblNumLoc" runat="server" /></td></tr>
    <tr><th>Remote</th><td><asp:Label ID="lblNumRem" runat="server" /></td></tr>
</table>
<asp:Button ID="btnSync" runat="server" CssClass="btn btn-primary" Text="Sync" OnClick="btnSync_Click" />
<p><asp:Label ID="lblUpdLoc" runat="server" /><br /><asp:Label ID="lblInsRem" runat="server" /><br /><asp:Label ID="lblRes" runat="server" CssClass="text-muted" /></p>
