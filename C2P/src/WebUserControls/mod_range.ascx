<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_range.ascx.cs" Inherits="C2P.WebUserControls.mod_range" %>
<div class="form-inline">
    <asp:Label ID="lblRange" runat="server" CssClass="control-label" />
    <asp:Label ID="lblMin" runat="server" Text="min" /> <asp:Label ID="valMin" runat="server" CssClass="text-muted" />
    <asp:TextBox ID="txtMin" runat="server" CssClass="form-control input-sm" Width="7em" />
    <asp:Label ID="lblMax" runat="server" Text="max" /> <asp:Label ID="valMax" runat="server" CssClass="text-muted" />
    <asp:TextBox ID="txtMax" runat="server" CssClass="form-control input-sm" Width="7em" />
</div>
