<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_ricercaGenerica.ascx.cs" Inherits="mod_ricercaGenerica" %>
<div class="input-group">
    <asp:TextBox ID="txtCerca" runat="server" CssClass="form-control" AutoPostBack="true" OnTextChanged="txtCerca_TextChanged" placeholder="Search" />
    <span class="input-group-btn">
        <asp:LinkButton ID="lbnSearch" runat="server" CssClass="btn btn-default" OnClick="btnCerca_Click"><i class="fa fa-search"></i></asp:LinkButton>
        <asp:LinkButton ID="lnkReset" runat="server" CssClass="btn btn-default" OnClick="lnkReset_Click"><i class="fa fa-times"></i></asp:LinkButton>
    </span>
</div>
