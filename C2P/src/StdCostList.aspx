<%@ Page Title="StdCostList" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="StdCostList.aspx.cs" Inherits="C2P.StdCostList" %>
<%@ Register Src="~/WebUserControls/mod_createNewStdCost.ascx" TagPrefix="uc" TagName="mod_createNewStdCost" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="C2P" %>
<asp:Content ContentPlaceHolderID="Featured" runat="server">
    <div class="row">
        <div class="col-md-4">
            <asp:DropDownList ID="ddlData" runat="server" CssClass="form-control" DataSourceID="odsDate" DataTextField="Label" DataValueField="DataRif" AppendDataBoundItems="true"
                AutoPostBack="true" OnSelectedIndexChanged="ddlData_SelectedIndexChanged"><asp:ListItem Value="">--</asp:ListItem></asp:DropDownList>
            <asp:ObjectDataSource ID="odsDate" runat="server" TypeName="C2P_Data.DS_UtilityTableAdapters.StdCostListTableAdapter" SelectMethod="getDates" />
        </div>
        <div class="col-md-8"><uc:mod_createNewStdCost ID="mod_createNewStdCost1" runat="server" /></div>
    </div>
</asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <div id="divStepExpl" runat="server" class="alert alert-info"><%: traduci("StdCostListExpl") %></div>
    <html:HtmlIframe ID="repView" runat="server" style="width:100%;height:800px;border:0" />
</asp:Content>
