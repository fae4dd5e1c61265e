<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_imgPreview.ascx.cs" Inherits="C2P.WebUserControls.mod_imgPreview" %>
<div class="img-preview">
    <asp:HyperLink ID="hlDraw" runat="server" Target="_blank"><asp:Image ID="imgDraw" runat="server" CssClass="img-thumbnail" Width="128" /></asp:HyperLink>
    <asp:HyperLink ID="hlSwProfili" runat="server" Target="_blank"><%: traduci("linkSwProfili") %></asp:HyperLink>
</div>
