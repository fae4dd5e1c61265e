<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_createNewStdCost.ascx.cs" Inherits="C2P.WebUserControls.mod_createNewStdCost" %>
<div class="form-inline">
    <div id="divNewData" runat="server" style="display:inline">
        <asp:TextBox ID="txtBase6060" runat="server" CssClass="form-control" placeholder="Base cost (EUR/kg)" />
        <asp:TextBox ID="txtBatchQty" runat="server" CssClass="form-control" placeholder="Batch (kg)" />
    </div>
    <asp:LinkButton ID="btnNew" runat="server" CssClass="btn btn-primary" OnClick="btnNew_Click"><i class="fa fa-plus"></i> <asp:Label ID="lblBtnNew" runat="server" /></asp:LinkButton>
    <asp:Label ID="lblAcqOut" runat="server" CssClass="text-muted" />
</div>
