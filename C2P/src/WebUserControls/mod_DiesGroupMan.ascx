<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_DiesGroupMan.ascx.cs" Inherits="C2P.WebUserControls.mod_DiesGroupMan" %>
<%@ Register Src="~/WebUserControls/mod_fileUploader.ascx" TagPrefix="uc" TagName="mod_fileUploader" %>
<div id="divHelp" runat="server" class="alert alert-info"><%: traduci("DiesGroupHelp") %></div>
<div id="div1" runat="server" class="panel panel-default">
    <div class="panel-heading">DiesGroupRaw.csv</div>
    <div class="panel-body">
        <uc:mod_fileUploader ID="mod_fileUploader1" runat="server" fileName="DiesGroupRaw.csv" contTypeFilt="text/csv" checkFileType="true" />
        <asp:Label ID="lblUploadDone" runat="server" CssClass="text-success" />
        <asp:Label ID="lblOut" runat="server" />
    </div>
</div>
<div id="divAnalisys" runat="server">
    <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/CsvExcelExporter?table=DiesGroup" CssClass="btn btn-default"><i class="fa fa-download"></i> CSV</asp:HyperLink>
    <asp:GridView ID="grData" runat="server" EnableViewState="false" CssClass="table table-condensed table-striped" DataSourceID="odsData" AllowPaging="true" PageSize="50" />
    <asp:ObjectDataSource ID="odsData" runat="server" TypeName="C2P_Data.DS_UtilityTableAdapters.DiesGroupTableAdapter" SelectMethod="GetData" />
</div>
