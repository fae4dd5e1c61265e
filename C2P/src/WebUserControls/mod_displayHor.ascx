<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_displayHor.ascx.cs" Inherits="C2P.WebUserControls.mod_displayHor" %>
<div class="row">
    <asp:Label ID="lblLab" runat="server" CssClass="col-xs-6 control-label" />
    <asp:Label ID="lblVal" runat="server" CssClass="col-xs-6" />
</div>
