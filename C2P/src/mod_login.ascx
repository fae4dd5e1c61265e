<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_login.ascx.cs" Inherits="mod_login" %>
<h2>C2P login</h2>
<asp:Panel ID="pnlForceUser" runat="server" CssClass="panel panel-default">
    <div class="panel-heading"><asp:Label ID="lblTitolo" runat="server" /></div>
    <div class="panel-body">
        <div class="form-group"><asp:Label ID="lblPwd" runat="server" AssociatedControlID="authKey" /><asp:TextBox ID="authKey" runat="server" CssClass="form-control" TextMode="Password" /></div>
        <div class="form-group"><asp:Label ID="lblDominio" runat="server" AssociatedControlID="dominio" /><asp:TextBox ID="dominio" runat="server" CssClass="form-control" /></div>
        <div class="form-group"><asp:Label ID="lblUser" runat="server" AssociatedControlID="user" /><asp:TextBox ID="user" runat="server" CssClass="form-control" /></div>
        <asp:Button ID="btnOk" runat="server" CssClass="btn btn-primary" OnClick="btnOk_Click" />
    </div>
</asp:Panel>
<p><asp:Label ID="lblMessage" runat="server" CssClass="msg-error" /></p>
<p><asp:HyperLink ID="HypLinkSSO" runat="server" NavigateUrl="~/UserAdmin">UserAdmin</asp:HyperLink></p>
