<%@ Page Title="C2P Standard cost list" Language="C#" MasterPageFile="~/Base.Master" AutoEventWireup="true" CodeBehind="StdCostList.aspx.cs" Inherits="C2P_Report.StdCostList" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <rsweb:ReportViewer ID="ReportOffers" runat="server" Width="100%" />
</asp:Content>
