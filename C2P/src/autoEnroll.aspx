<%@ Page Title="C2P" Language="C#" MasterPageFile="~/FullPage.Master" AutoEventWireup="true" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>C2P</h2>
    <p>This user is not registered yet: ask for a key and enrol this device.</p>
    <p><a href="UserAdmin">UserAdmin</a></p>
</asp:Content>
