<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_righePag.ascx.cs" Inherits="mod_righePag" %>
<div class="input-group">
    <span class="input-group-addon"><asp:Label ID="lblNumRighe" runat="server"><%: traduci("numRowPag") %></asp:Label></span>
    <asp:TextBox ID="txtNumRighe" runat="server" CssClass="form-control" AutoPostBack="true" OnTextChanged="txtNumRighe_TextChanged" />
</div>
