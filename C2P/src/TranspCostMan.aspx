<%@ Page Title="TranspCostMan" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="TranspCostMan.aspx.cs" Inherits="C2P.TranspCostMan" %>
<%@ Register Src="~/WebUserControls/mod_TranspCostMan.ascx" TagPrefix="uc" TagName="mod_TranspCostMan" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:mod_TranspCostMan ID="mod_TranspCostMan" runat="server" />
</asp:Content>
