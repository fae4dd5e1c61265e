<%@ Page Title="DbSync" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="DbSync.aspx.cs" Inherits="C2P.DbSync" %>
<%@ Register Src="~/WebUserControls/mod_SyncVoc.ascx" TagPrefix="uc" TagName="mod_SyncVoc" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:mod_SyncVoc ID="mod_SyncVoc" runat="server" />
</asp:Content>
