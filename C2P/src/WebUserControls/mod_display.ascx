<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_display.ascx.cs" Inherits="C2P.WebUserControls.mod_display" %>
<div class="form-group">
    <asp:Label ID="lblLab" runat="server" CssClass="control-label" /><br />
    <asp:Label ID="lblVal" runat="server" CssClass="form-control-static" />
</div>
