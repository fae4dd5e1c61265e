<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_enrollByAuthKey.ascx.cs" Inherits="C2P.WebUserControls.mod_enrollByAuthKey" %>
<div class="panel panel-default">
    <div class="panel-heading"><%: traduci("EnrollByAuthKey") %></div>
    <div class="panel-body">
        <div class="form-group">
            <label for="<%= txtEmailAK.ClientID %>">E-mail</label>
            <asp:TextBox ID="txtEmailAK" runat="server" CssClass="form-control" TextMode="Email" />
        </div>
        <div class="form-group">
            <label for="<%= txtAuthKey.ClientID %>">AuthKey</label>
            <asp:TextBox ID="txtAuthKey" runat="server" CssClass="form-control" />
        </div>
        <asp:LinkButton ID="btnEnrollByAK" runat="server" CssClass="btn btn-primary" OnClick="btnEnrollByAK_Click"><%: traduci("btnEnrollByAK") %></asp:LinkButton>
        <p><asp:Label ID="lblOutRegAuthKey" runat="server" CssClass="msg-error" Visible="false" /></p>
    </div>
</div>
