<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_S_Header.ascx.cs" Inherits="C2P.WebUserControls.mod_S_Header" %>
<%@ Register TagPrefix="c2p" Namespace="C2P.WebUserControls" Assembly="C2P" %>
<h3><%: traduci("SimHeader") %></h3>
<asp:FormView ID="frmView" runat="server" DataSourceID="odsQuotes" RenderOuterTable="false" OnModeChanged="frmView_ModeChanged">
    <ItemTemplate>
        <table class="table table-condensed">
            <tr><th>Customer</th><td class="text-right"><%# Eval("ClientName") %></td></tr>
            <tr><th>Product group</th><td class="text-right"><%# Eval("CodItemGroup") %></td></tr>
            <tr><th>Description</th><td class="text-right"><%# Eval("ItemDescr") %></td></tr>
            <tr><th>Alloy</th><td class="text-right"><%# Eval("RawMat") %></td></tr>
            <tr><th>Base cost</th><td class="text-right"><%# Eval("RawMatCost") %></td></tr>
            <tr><th>Alloy extra cost</th><td class="text-right"><%# Eval("RawMatExtraCost") %></td></tr>
            <tr><th>Batch (kg)</th><td class="text-right"><%# Eval("BatchQty") %></td></tr>
            <tr><th>Incoterm</th><td class="text-right"><%# Eval("CodInco") %></td></tr>
            <tr><th>Agent</th><td class="text-right"><%# Eval("Agente") %></td></tr>
            <tr><th>Offer result</th><td class="text-right"><%# Eval("OfferResult") %></td></tr>
            <tr><th>KO reason</th><td class="text-right"><%# Eval("KoReason") %></td></tr>
            <tr><th>Note</th><td class="text-right"><%# Eval("Note") %></td></tr>
            <tr><th>User</th><td class="text-right"><%# Eval("UserMod") %></td></tr>
        </table>
    </ItemTemplate>
    <EditItemTemplate>
        <asp:HiddenField ID="hfQuoteType" runat="server" Value='<%# Bind("QuoteType") %>' />
        <asp:HiddenField ID="hfCodQuote" runat="server" Value='<%# Bind("CodQuote") %>' />
        <asp:HiddenField ID="hfQuoteRev" runat="server" Value='<%# Bind("QuoteRev") %>' />
        <div class="row">
        <div class="form-group col-md-4"><label>Customer</label><asp:TextBox ID="txtCodClient" runat="server" CssClass="form-control" Text='<%# Bind("CodClient") %>' /></div>
        <div class="form-group col-md-4"><label>Product group</label><asp:DropDownList ID="ddlProducts" runat="server" CssClass="form-control" DataSourceID="odsProducts" DataTextField="CodItemGroup" DataValueField="CodItemGroup" SelectedValue='<%# Bind("CodItemGroup") %>' /></div>
        <div class="form-group col-md-4"><label>Alloy</label><asp:DropDownList ID="ddlRawMat" runat="server" CssClass="form-control" DataSourceID="odsRawMat" DataTextField="Label" DataValueField="RawMat" SelectedValue='<%# Bind("RawMat") %>' AutoPostBack="true" OnSelectedIndexChanged="ddlRawMat_SelectedIndexChanged" /></div>
        <div class="form-group col-md-4"><label>Base cost</label><asp:TextBox ID="txtRawMatCost" runat="server" CssClass="form-control" Text='<%# Bind("RawMatCost") %>' /></div>
        <div class="form-group col-md-4"><label>Alloy extra cost</label><asp:TextBox ID="txtRawMatExtraCost" runat="server" CssClass="form-control" Text='<%# Bind("RawMatExtraCost") %>' /></div>
        <div class="form-group col-md-4"><label>Batch (kg)</label><asp:TextBox ID="txtBatchQty" runat="server" CssClass="form-control" Text='<%# Bind("BatchQty") %>' /></div>
        <div class="form-group col-md-4"><label>Incoterm</label><asp:DropDownList ID="ddlCodInco" runat="server" CssClass="form-control" DataSourceID="odsIncoterms" DataTextField="Label" DataValueField="Value" SelectedValue='<%# Bind("CodInco") %>'></asp:DropDownList></div>
        <div class="form-group col-md-4"><label>Agent</label><asp:DropDownList ID="ddlAgente" runat="server" CssClass="form-control" DataSourceID="odsAgente" DataTextField="Agente" DataValueField="Agente" SelectedValue='<%# Bind("Agente") %>' AppendDataBoundItems="true"><asp:ListItem Value="">--</asp:ListItem></asp:DropDownList></div>
        <div class="form-group col-md-4"><label>Offer result</label><asp:DropDownList ID="ddlOfferResult" runat="server" CssClass="form-control" DataSourceID="odsOfferResult" DataTextField="Label" DataValueField="Value" SelectedValue='<%# Bind("OfferResult") %>'></asp:DropDownList></div>
        <div class="form-group col-md-4"><label>KO reason</label><asp:DropDownList ID="ddlKoReason" runat="server" CssClass="form-control" DataSourceID="odsKoReason" DataTextField="Label" DataValueField="Value" SelectedValue='<%# Bind("KoReason") %>'></asp:DropDownList></div>
        <div class="form-group col-md-4"><label>Note</label><asp:TextBox ID="txtNote" runat="server" CssClass="form-control" Text='<%# Bind("Note") %>' /></div>
        </div>
        <asp:LinkButton runat="server" CommandName="Update" CssClass="btn btn-primary"><i class="fa fa-check"></i> Save</asp:LinkButton>
        <asp:LinkButton runat="server" CommandName="Cancel" CssClass="btn btn-default">Cancel</asp:LinkButton>
    </EditItemTemplate>
    <InsertItemTemplate>
        <div class="row">
        <div class="form-group col-md-4"><label>Type</label><asp:DropDownList ID="ddlQuoteType" runat="server" CssClass="form-control" SelectedValue='<%# Bind("QuoteType") %>'><asp:ListItem Value="S">S</asp:ListItem></asp:DropDownList></div>
        <div class="form-group col-md-4"><label>Product group</label><asp:DropDownList ID="ddlProducts" runat="server" CssClass="form-control" DataSourceID="odsProducts" DataTextField="CodItemGroup" DataValueField="CodItemGroup" SelectedValue='<%# Bind("CodItemGroup") %>' OnDataBound="ddlProducts_DataBound" /></div>
        <div class="form-group col-md-4"><label>Alloy</label><asp:DropDownList ID="ddlRawMat" runat="server" CssClass="form-control" DataSourceID="odsRawMat" DataTextField="Label" DataValueField="RawMat" SelectedValue='<%# Bind("RawMat") %>' OnDataBound="ddlRawMat_DataBound" AutoPostBack="true" OnSelectedIndexChanged="ddlRawMat_SelectedIndexChanged" /></div>
        <div class="form-group col-md-4"><label>Base cost</label><asp:TextBox ID="txtRawMatCost" runat="server" CssClass="form-control" Text='<%# Bind("RawMatCost") %>' /></div>
        <div class="form-group col-md-4"><label>Alloy extra cost</label><asp:TextBox ID="txtRawMatExtraCost" runat="server" CssClass="form-control" Text='<%# Bind("RawMatExtraCost") %>' OnDataBinding="txtRawMatExtraCost_DataBinding" /></div>
        <div class="form-group col-md-4"><label>Batch (kg)</label><asp:TextBox ID="txtBatchQty" runat="server" CssClass="form-control" Text='<%# Bind("BatchQty") %>' /></div>
        <div class="form-group col-md-4"><label>Incoterm</label><asp:DropDownList ID="ddlCodInco" runat="server" CssClass="form-control" DataSourceID="odsIncoterms" DataTextField="Label" DataValueField="Value" SelectedValue='<%# Bind("CodInco") %>'></asp:DropDownList></div>
        <div class="form-group col-md-4"><label>Note</label><asp:TextBox ID="txtNote" runat="server" CssClass="form-control" Text='<%# Bind("Note") %>' /></div>
        </div>
        <%-- nomi dei parametri di insertNew che la form non chiede: li legge odsQuotes_Inserting dal config --%>
        <asp:HiddenField ID="hfCodClient" runat="server" Value='<%# Bind("CodClient") %>' />
        <asp:HiddenField ID="hfCodItem" runat="server" Value='<%# Bind("CodItem") %>' />
        <asp:HiddenField ID="hfUserName" runat="server" Value='<%# Bind("UserName") %>' />
        <asp:LinkButton runat="server" CommandName="Insert" CssClass="btn btn-primary"><i class="fa fa-check"></i> Create</asp:LinkButton>
    </InsertItemTemplate>
</asp:FormView>
<asp:Label ID="lblError" runat="server" CssClass="msg-error" Visible="false" />
<c2p:ObjectDataSourceCampiVuoti ID="odsQuotes" runat="server" TypeName="C2P_Data.DS_QuotesTableAdapters.QuoteFull_QTableAdapter" SelectMethod="getByKey" UpdateMethod="updateSimHeader" InsertMethod="insertNew" OnInserting="odsQuotes_Inserting" OnUpdating="odsQuotes_Updating" OnUpdated="odsQuotes_Updated">
    <SelectParameters>
        <asp:QueryStringParameter Name="QuoteType" QueryStringField="QuoteType" Type="String" DefaultValue="" />
        <asp:QueryStringParameter Name="CodQuote" QueryStringField="CodQuote" Type="Int64" DefaultValue="0" />
        <asp:QueryStringParameter Name="QuoteRev" QueryStringField="QuoteRev" Type="Int32" DefaultValue="0" />
        <asp:Parameter Name="flag" Type="String" DefaultValue="N" />
    </SelectParameters>
    <UpdateParameters>
        <asp:Parameter Name="QuoteType" Type="String" />
        <asp:Parameter Name="CodQuote" Type="Int64" />
        <asp:Parameter Name="QuoteRev" Type="Int32" />
        <asp:Parameter Name="CodClient" Type="String" />
        <asp:Parameter Name="CodItemGroup" Type="String" />
        <asp:Parameter Name="RawMat" Type="String" />
        <asp:Parameter Name="RawMatCost" Type="Decimal" />
        <asp:Parameter Name="RawMatExtraCost" Type="Decimal" />
        <asp:Parameter Name="BatchQty" Type="Int32" />
        <asp:Parameter Name="CodInco" Type="String" />
        <asp:Parameter Name="Agente" Type="String" />
        <asp:Parameter Name="OfferResult" Type="String" />
        <asp:Parameter Name="KoReason" Type="String" />
        <asp:Parameter Name="Note" Type="String" />
    </UpdateParameters>
    <InsertParameters>
        <asp:Parameter Name="QuoteType" />
        <asp:Parameter Name="CodItemGroup" />
        <asp:Parameter Name="RawMat" />
        <asp:Parameter Name="RawMatCost" />
        <asp:Parameter Name="RawMatExtraCost" />
        <asp:Parameter Name="BatchQty" />
        <asp:Parameter Name="CodInco" />
        <asp:Parameter Name="Note" />
    </InsertParameters>
</c2p:ObjectDataSourceCampiVuoti>
<asp:ObjectDataSource ID="odsCustomers" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ClientsTableAdapter" SelectMethod="GetData" />
<asp:ObjectDataSource ID="odsRawMat" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.RawMatTableAdapter" SelectMethod="getList" />
<asp:ObjectDataSource ID="odsAgente" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.AgentsTableAdapter" SelectMethod="getNames" />
<asp:ObjectDataSource ID="odsIncoterms" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ListValuesTableAdapter" SelectMethod="getList">
    <SelectParameters><asp:Parameter Name="TableName" DefaultValue="Quote" /><asp:Parameter Name="FieldName" DefaultValue="CodInco" /></SelectParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsOfferResult" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ListValuesTableAdapter" SelectMethod="getList">
    <SelectParameters><asp:Parameter Name="TableName" DefaultValue="Quote" /><asp:Parameter Name="FieldName" DefaultValue="OfferResult" /></SelectParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsKoReason" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ListValuesTableAdapter" SelectMethod="getList">
    <SelectParameters><asp:Parameter Name="TableName" DefaultValue="Quote" /><asp:Parameter Name="FieldName" DefaultValue="KoReason" /></SelectParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsProducts" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ItemsTableAdapter" SelectMethod="getGroups" />
