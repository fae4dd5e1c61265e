<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_Q_ExtrPar.ascx.cs" Inherits="C2P.WebUserControls.mod_Q_ExtrPar" %>
<h3><%: traduci("ExtrPar") %></h3>
<asp:FormView ID="frmView" runat="server" DataSourceID="odsQuotes" RenderOuterTable="false">
    <ItemTemplate>
        <table class="table table-condensed">
            <tr><th>Plant</th><td class="text-right"><%# Eval("CodPlant") %></td></tr>
            <tr><th>Item group</th><td class="text-right"><%# Eval("CodItemGroup") %></td></tr>
            <tr><th>Unit weight (kg/m)</th><td class="text-right"><%# Eval("UnitWeight", "{0:N3}") %> <i class='<%# checkIsZero(Eval("UnitWeight")) ? "fa fa-exclamation-triangle text-warning" : "" %>'></i></td></tr>
            <tr><th>Dies type</th><td class="text-right"><%# Eval("TipoDies") %></td></tr>
            <tr><th>Dies group</th><td class="text-right"><%# Eval("CodDiesGroup") %></td></tr>
            <tr><th>Dies price</th><td class="text-right"><%# Eval("DiesPrice", "{0:N2}") %> <i class='<%# checkIsZero(Eval("DiesPrice")) ? "fa fa-exclamation-triangle text-warning" : "" %>'></i></td></tr>
            <tr><th>Dies life (kg)</th><td class="text-right"><%# Eval("DiesTecLife", "{0:N0}") %> <i class='<%# checkIsZero(Eval("DiesTecLife")) ? "fa fa-exclamation-triangle text-warning" : "" %>'></i></td></tr>
            <tr><th>Net productivity (kg/h)</th><td class="text-right"><%# Eval("NetProd01", "{0:N1}") %> <i class='<%# checkIsZero(Eval("NetProd01")) ? "fa fa-exclamation-triangle text-warning" : "" %>'></i></td></tr>
            <tr><th>Extrusion scrap</th><td class="text-right"><%# Eval("WSR01", "{0:P2}") %> <i class='<%# checkIsZero(Eval("WSR01")) ? "fa fa-exclamation-triangle text-warning" : "" %>'></i></td></tr>
            <tr><th>Metal scrap</th><td class="text-right"><%# Eval("MSR01", "{0:P2}") %> <i class='<%# checkIsZero(Eval("MSR01")) ? "fa fa-exclamation-triangle text-warning" : "" %>'></i></td></tr>
            <tr><th>Fixed cost (EUR/h)</th><td class="text-right"><%# Eval("FC4UG01", "{0:N2}") %> <i class='<%# checkIsZero(Eval("FC4UG01")) ? "fa fa-exclamation-triangle text-warning" : "" %>'></i></td></tr>
            <tr><th>Variable cost (EUR/h)</th><td class="text-right"><%# Eval("VC4UG01", "{0:N2}") %> <i class='<%# checkIsZero(Eval("VC4UG01")) ? "fa fa-exclamation-triangle text-warning" : "" %>'></i></td></tr>
            <tr><th>Overheads (EUR/h)</th><td class="text-right"><%# Eval("OH4UG01", "{0:N2}") %> <i class='<%# checkIsZero(Eval("OH4UG01")) ? "fa fa-exclamation-triangle text-warning" : "" %>'></i></td></tr>
            <tr><th>Setup (EUR/batch)</th><td class="text-right"><%# Eval("SC4UG01", "{0:N2}") %> <i class='<%# checkIsZero(Eval("SC4UG01")) ? "fa fa-exclamation-triangle text-warning" : "" %>'></i></td></tr>
        </table>
    </ItemTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="odsQuotes" runat="server" TypeName="C2P_Data.DS_QuotesTableAdapters.QuoteFull_QTableAdapter" SelectMethod="getByKey">
    <SelectParameters>
        <asp:QueryStringParameter Name="QuoteType" QueryStringField="QuoteType" Type="String" DefaultValue="" />
        <asp:QueryStringParameter Name="CodQuote" QueryStringField="CodQuote" Type="Int64" DefaultValue="0" />
        <asp:QueryStringParameter Name="QuoteRev" QueryStringField="QuoteRev" Type="Int32" DefaultValue="0" />
        <asp:Parameter Name="flag" Type="String" DefaultValue="N" />
    </SelectParameters>
</asp:ObjectDataSource>
