<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_marginReport.ascx.cs" Inherits="C2P.WebUserControls.mod_marginReport" %>
<%@ Register Src="~/WebUserControls/mod_fileUploader.ascx" TagPrefix="uc" TagName="mod_fileUploader" %>
<%@ Register Src="~/WebUserControls/mod_MaRepNewData.ascx" TagPrefix="uc" TagName="mod_MaRepNewData" %>
<%@ Register Src="~/WebUserControls/mod_MaRepActData.ascx" TagPrefix="uc" TagName="mod_MaRepActData" %>
<div id="divHelp" runat="server" class="alert alert-info"><%: traduci("MarginReportHelp") %></div>
<div class="btn-group">
    <asp:LinkButton ID="lbHeader" runat="server" CssClass="btn btn-default" CommandArgument="DataIn" OnClick="lbt_Click">1. <%: traduci("MaRepDataIn") %></asp:LinkButton>
    <asp:LinkButton ID="lbCosts" runat="server" CssClass="btn btn-default" CommandArgument="DataProc" OnClick="lbt_Click">2. <%: traduci("MaRepDataProc") %></asp:LinkButton>
    <asp:LinkButton ID="lbExtrPar" runat="server" CssClass="btn btn-default" CommandArgument="Analisys" OnClick="lbt_Click">3. <%: traduci("MaRepAnalisys") %></asp:LinkButton>
</div>
<div id="divDataIn" runat="server" class="panel panel-default">
    <div class="panel-heading">MarginRep_Import.csv</div>
    <div class="panel-body">
        <uc:mod_fileUploader ID="mod_fileUploader1" runat="server" fileName="MarginRep_Import.csv" contTypeFilt="text/csv" checkFileType="true" />
        <asp:Label ID="lblUploadDone" runat="server" CssClass="text-success" />
        <asp:Button ID="btnGoStep2" runat="server" CssClass="btn btn-primary" Text="Next" Visible="false" OnClick="btnGoStep2_Click" />
    </div>
</div>
<div id="divDataProc" runat="server" class="panel panel-default">
    <div class="panel-body">
        <uc:mod_MaRepNewData ID="mod_MaRepNewData1" runat="server" />
        <asp:Button ID="btnDoAcquire" runat="server" CssClass="btn btn-primary" Text="Acquire" OnClick="btnDoAcquire_Click" />
        <asp:Button ID="btnGoStep3" runat="server" CssClass="btn btn-default" Text="Next" OnClick="btnGoStep3_Click" />
        <asp:Label ID="lblAcqOut" runat="server" CssClass="text-muted" />
    </div>
</div>
<div id="divAnalisys" runat="server" class="panel panel-default">
    <div class="panel-body">
        <uc:mod_MaRepActData ID="mod_MaRepActData1" runat="server" />
        <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/OffersArchive" CssClass="btn btn-default"><%: traduci("OffersArchive") %></asp:HyperLink>
    </div>
</div>
