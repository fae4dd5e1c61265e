<%@ Page Title="C2P" Language="C#" MasterPageFile="~/FullPage.Master" AutoEventWireup="true" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>C2P</h2>
    <p>This user is not allowed to sign in.</p>
    <p><a href="UserAdmin">UserAdmin</a></p>
</asp:Content>
