<%@ Page Title="QuoteDet" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="QuoteDet.aspx.cs" Inherits="C2P.QuoteDet" %>
<%@ Register Src="~/WebUserControls/mod_QuoteDet.ascx" TagPrefix="uc" TagName="mod_QuoteDet" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:mod_QuoteDet ID="mod_QuoteDet1" runat="server" />
</asp:Content>
