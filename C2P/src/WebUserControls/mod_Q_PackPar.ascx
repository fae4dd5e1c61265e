<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_Q_PackPar.ascx.cs" Inherits="C2P.WebUserControls.mod_Q_PackPar" %>
<h3><%: traduci("PackPar") %></h3>
<asp:FormView ID="frmView" runat="server" DataSourceID="odsQuotes" RenderOuterTable="false">
    <ItemTemplate>
        <table class="table table-condensed">
            <tr><th>Package</th><td class="text-right"><%# Eval("CodPackag") %></td></tr>
            <tr><th>Description</th><td class="text-right"><%# Eval("PkgDesc") %></td></tr>
            <tr><th>Package weight (kg)</th><td class="text-right"><%# Eval("PWeight", "{0:N2}") %></td></tr>
            <tr><th>Packing productivity (kg/h)</th><td class="text-right"><%# Eval("NetProd04", "{0:N1}") %></td></tr>
            <tr><th>Packing scrap</th><td class="text-right"><%# Eval("DSR", "{0:P2}") %></td></tr>
            <tr><th>Fixed cost (EUR/h)</th><td class="text-right"><%# Eval("FC4UG04", "{0:N2}") %></td></tr>
            <tr><th>Variable cost (EUR/h)</th><td class="text-right"><%# Eval("VC4UG04", "{0:N2}") %></td></tr>
            <tr><th>Packaging (EUR/kg)</th><td class="text-right"><%# Eval("PackCost", "{0:N4}") %></td></tr>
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
