<%@ Page Title="C2P Report" Language="C#" MasterPageFile="~/Base.Master" AutoEventWireup="true" CodeBehind="ReportViewer.aspx.cs" Inherits="C2P_Report.ReportViewer" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <rsweb:ReportViewer ID="ReportOffers" runat="server" Width="100%" />
</asp:Content>
