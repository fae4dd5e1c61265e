<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_enrollByEmail.ascx.cs" Inherits="C2P.WebUserControls.mod_enrollByEmail" %>
<div class="panel panel-default">
    <div class="panel-heading"><%: traduci("ReqNewKey") %></div>
    <div class="panel-body">
        <div class="form-group">
            <label for="<%= txtEmailReq.ClientID %>">E-mail</label>
            <asp:TextBox ID="txtEmailReq" runat="server" CssClass="form-control" TextMode="Email" />
        </div>
        <asp:LinkButton ID="btnReqNewKey" runat="server" CssClass="btn btn-default" OnClick="btnReqNewKey_Click"><%: traduci("btnReqNewKey") %></asp:LinkButton>
        <p><asp:Label ID="lblOutUnauth" runat="server" CssClass="msg-error" Visible="false" /></p>
    </div>
</div>
