<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_S_ExtrPar.ascx.cs" Inherits="C2P.WebUserControls.mod_S_ExtrPar" %>
<h3><%: traduci("ExtrPar") %></h3>
<asp:FormView ID="frmView" runat="server" DataSourceID="odsQuotes" RenderOuterTable="false" OnModeChanged="frmView_ModeChanged" OnDataBound="frmView_DataBound">
    <ItemTemplate>
        <table class="table table-condensed">
            <tr><th>Plant</th><td class="text-right"><%# Eval("CodPlant") %></td></tr>
            <tr><th>Dies type</th><td class="text-right"><%# Eval("TipoDies") %></td></tr>
            <tr><th>Unit weight (kg/m)</th><td class="text-right"><%# Eval("UnitWeight", "{0:N3}") %></td></tr>
            <tr><th>Net productivity (kg/h)</th><td class="text-right"><%# Eval("NetProd01", "{0:N1}") %></td></tr>
            <tr><th>Extrusion scrap</th><td class="text-right"><%# Eval("WSR01", "{0:P2}") %></td></tr>
            <tr><th>Metal scrap</th><td class="text-right"><%# Eval("MSR01", "{0:P2}") %></td></tr>
            <tr><th>Extrusion scrap (plant)</th><td class="text-right"><%# Eval("WSR01_avg", "{0:P2}") %></td></tr>
            <tr><th>Metal scrap (plant)</th><td class="text-right"><%# Eval("MSR01_avg", "{0:P2}") %></td></tr>
            <tr><th>Extrusion cost (EUR/kg)</th><td class="text-right"><%# Eval("SellCost01", "{0:N4}") %></td></tr>
        </table>
    </ItemTemplate>
    <EditItemTemplate>
        <asp:HiddenField ID="hfQuoteType" runat="server" Value='<%# Bind("QuoteType") %>' />
        <asp:HiddenField ID="hfCodQuote" runat="server" Value='<%# Bind("CodQuote") %>' />
        <asp:HiddenField ID="hfQuoteRev" runat="server" Value='<%# Bind("QuoteRev") %>' />
        <div class="row">
        <div class="form-group col-md-4"><label>Plant</label><asp:DropDownList ID="ddlPlant" runat="server" CssClass="form-control" DataSourceID="odsPlant" DataTextField="Label" DataValueField="CodPlant" SelectedValue='<%# Bind("CodPlant") %>' AppendDataBoundItems="true"><asp:ListItem Value="">--</asp:ListItem></asp:DropDownList></div>
        <div class="form-group col-md-4"><label>Dies type</label><asp:DropDownList ID="ddlTipoDies" runat="server" CssClass="form-control" DataSourceID="odsTipoDies" DataTextField="Label" DataValueField="Value" SelectedValue='<%# Bind("TipoDies") %>' AppendDataBoundItems="true"><asp:ListItem Value="">--</asp:ListItem></asp:DropDownList></div>
        <div class="form-group col-md-4"><label>Unit weight (kg/m)</label><asp:TextBox ID="txtUnitWeight" runat="server" CssClass="form-control" Text='<%# Bind("UnitWeight") %>' /></div>
        <div class="form-group col-md-4"><label>Extrusion scrap %</label><asp:TextBox ID="txtWSR01_sim" runat="server" CssClass="form-control" Text='<%# Bind("WSR01_sim") %>' /></div>
        <div class="form-group col-md-4"><label>Metal scrap %</label><asp:TextBox ID="txtMSR01_sim" runat="server" CssClass="form-control" Text='<%# Bind("MSR01_sim") %>' /></div>
        </div>
        <asp:LinkButton runat="server" CommandName="Update" CssClass="btn btn-primary"><i class="fa fa-check"></i> Save</asp:LinkButton>
        <asp:LinkButton runat="server" CommandName="Cancel" CssClass="btn btn-default">Cancel</asp:LinkButton>
    </EditItemTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="odsQuotes" runat="server" TypeName="C2P_Data.DS_QuotesTableAdapters.QuoteFull_QTableAdapter" SelectMethod="getByKey" UpdateMethod="updateSimExtrPar" OnUpdated="odsQuotes_Updated" OnUpdating="odsQuotes_Updating">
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
        <asp:Parameter Name="CodPlant" Type="String" />
        <asp:Parameter Name="TipoDies" Type="String" />
        <asp:Parameter Name="UnitWeight" Type="Decimal" />
        <asp:Parameter Name="WSR01_sim" Type="String" />
        <asp:Parameter Name="MSR01_sim" Type="String" />
    </UpdateParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsPlant" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.PlantsTableAdapter" SelectMethod="getList" />
<asp:ObjectDataSource ID="odsTipoDies" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ListValuesTableAdapter" SelectMethod="getList">
    <SelectParameters><asp:Parameter Name="TableName" DefaultValue="Sim" /><asp:Parameter Name="FieldName" DefaultValue="TipoDies" /></SelectParameters>
</asp:ObjectDataSource>
