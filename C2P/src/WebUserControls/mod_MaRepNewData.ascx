<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_MaRepNewData.ascx.cs" Inherits="C2P.WebUserControls.mod_MaRepNewData" %>
<asp:FormView ID="frmView" runat="server" DataSourceID="odsStats" RenderOuterTable="false">
    <ItemTemplate>
        <table class="table table-condensed">
            <tr><th>Queued order lines</th><td class="text-right"><%# Eval("NumOrders", "{0:N0}") %></td></tr>
            <tr><th>Quantity (kg)</th><td class="text-right"><%# Eval("TotQty", "{0:N0}") %></td></tr>
            <tr><th>First order</th><td class="text-right"><%# Eval("FirstOrder", "{0:d}") %></td></tr>
            <tr><th>Last order</th><td class="text-right"><%# Eval("LastOrder", "{0:d}") %></td></tr>
        </table>
    </ItemTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="odsStats" runat="server" TypeName="C2P_Data.DS_UtilityTableAdapters.OrdersHistTableAdapter" SelectMethod="getNewStats" />
