<%@ Page Title="MakeSim" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="MakeSim.aspx.cs" Inherits="C2P.MakeSim" %>
<%@ Register Src="~/WebUserControls/mod_imgPreview.ascx" TagPrefix="uc" TagName="mod_imgPreview" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <h2><%: traduci("MakeSim") %> <asp:Label ID="lblCodItem" runat="server" CssClass="label label-primary" /></h2>
    <div class="row">
        <div id="divNewData" runat="server" class="col-md-8">
            <div class="form-group"><label>Customer</label>
                <asp:DropDownList ID="ddlCodCustomer" runat="server" CssClass="form-control" DataSourceID="odsCustomers" DataTextField="Label" DataValueField="CodClient" /></div>
            <div class="form-group"><label>Alloy</label>
                <asp:DropDownList ID="ddlRawMat" runat="server" CssClass="form-control" DataSourceID="ods" DataTextField="Label" DataValueField="RawMat" AppendDataBoundItems="true">
                    <asp:ListItem Value="">--</asp:ListItem>
                </asp:DropDownList></div>
            <div class="form-group"><label>Base cost (EUR/kg)</label><asp:TextBox ID="txtBase6060" runat="server" CssClass="form-control" /></div>
            <div class="form-group"><label>Batch (kg)</label><asp:TextBox ID="txtBatchQty" runat="server" CssClass="form-control" /></div>
            <asp:LinkButton ID="btnNew" runat="server" CssClass="btn btn-primary" OnClick="btnNew_Click"><asp:Label ID="lblBtnNew" runat="server" Text="Simulate" /></asp:LinkButton>
            <p><asp:Label ID="lblAcqOut" runat="server" CssClass="msg-error" /></p>
        </div>
        <div class="col-md-4"><uc:mod_imgPreview ID="mod_imgPreview" runat="server" /></div>
    </div>
    <asp:ObjectDataSource ID="odsCustomers" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ClientsTableAdapter" SelectMethod="GetData" />
    <asp:ObjectDataSource ID="ods" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.RawMatTableAdapter" SelectMethod="getList" />
</asp:Content>
