<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_MaRepActData.ascx.cs" Inherits="C2P.WebUserControls.mod_MaRepActData" %>
<asp:FormView ID="frmView" runat="server" DataSourceID="odsStats" RenderOuterTable="false">
    <ItemTemplate>
        <table class="table table-condensed">
            <tr><th>Acquired order lines</th><td class="text-right"><%# Eval("NumOrders", "{0:N0}") %></td></tr>
            <tr><th>Quantity (kg)</th><td class="text-right"><%# Eval("TotQty", "{0:N0}") %></td></tr>
            <tr><th>Average price (EUR/kg)</th><td class="text-right"><%# Eval("AvgPrice", "{0:N4}") %></td></tr>
            <tr><th>Average full cost (EUR/kg)</th><td class="text-right"><%# Eval("AvgFullCost", "{0:N4}") %></td></tr>
            <tr><th>Average net margin (EUR/kg)</th><td class="text-right"><%# Eval("AvgNetMar", "{0:N4}") %></td></tr>
            <tr><th>Total net margin (EUR)</th><td class="text-right"><%# Eval("TotNetMar", "{0:N2}") %></td></tr>
            <tr><th>Orders under cost</th><td class="text-right"><%# Eval("NegativeOrders", "{0:N0}") %></td></tr>
        </table>
    </ItemTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="odsStats" runat="server" TypeName="C2P_Data.DS_UtilityTableAdapters.OrdersHistTableAdapter" SelectMethod="getActStats" />
