<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_Q_Costs.ascx.cs" Inherits="C2P.WebUserControls.mod_Q_Costs" %>
<h3><%: traduci("CostSheet") %></h3>
<asp:FormView ID="frmView" runat="server" DataSourceID="odsQuotes" RenderOuterTable="false">
    <ItemTemplate>
        <table class="table table-condensed cost-sheet">
            <tr><th>Raw material (base + extra)</th><td class="text-right"><%# sumVal(Eval("RawMatCost"), Eval("RawMatExtraCost"), "{0:N4}") %></td></tr>
            <tr><th>Raw material full cost</th><td class="text-right"><%# Eval("RawMatFullCost", "{0:N4}") %></td></tr>
            <tr><th>Electric energy</th><td class="text-right"><%# Eval("EECost", "{0:N4}") %></td></tr>
            <tr><th>Gas</th><td class="text-right"><%# Eval("GasCost", "{0:N4}") %></td></tr>
            <tr><th>Extrusion</th><td class="text-right"><%# Eval("SellCost01", "{0:N4}") %></td></tr>
            <tr><th>Extrusion (reference)</th><td class="text-right"><%# Eval("RefCost01", "{0:N4}") %></td></tr>
            <tr><th>Packing line</th><td class="text-right"><%# Eval("SellCost04", "{0:N4}") %></td></tr>
            <tr><th>Packing line (reference)</th><td class="text-right"><%# Eval("RefCost04", "{0:N4}") %></td></tr>
            <tr><th>Dies</th><td class="text-right"><%# Eval("DiesCost", "{0:N4}") %></td></tr>
            <tr><th>Packaging</th><td class="text-right"><%# Eval("PackCost", "{0:N4}") %></td></tr>
            <tr><th>Transport</th><td class="text-right"><%# Eval("TranspCost", "{0:N4}") %></td></tr>
            <tr><th>Full cost</th><td class="text-right"><%# Eval("FVC", "{0:N4}") %></td></tr>
            <tr><th>Plant charge</th><td class="text-right"><%# Eval("Charge", "{0:P2}") %></td></tr>
            <tr><th>Agent commission</th><td class="text-right"><%# Eval("ProvvCost", "{0:N4}") %></td></tr>
            <tr><th>Offered price</th><td class="text-right"><%# Eval("PriceOff", "{0:N4}") %></td></tr>
            <tr class='<%# firstIsGrt(Eval("PriceOff"), Eval("FVC")) ? "success" : "danger" %>'><th>Net margin</th><td class="text-right"><%# Eval("NetMar", "{0:N4}") %></td></tr>
        </table>
        <asp:LinkButton runat="server" CommandName="Edit" CssClass="btn btn-default" Visible="<%# userIsAdmin %>"><i class="fa fa-pencil"></i> Edit</asp:LinkButton>
    </ItemTemplate>
    <EditItemTemplate>
        <asp:HiddenField ID="hfQuoteType" runat="server" Value='<%# Bind("QuoteType") %>' />
        <asp:HiddenField ID="hfCodQuote" runat="server" Value='<%# Bind("CodQuote") %>' />
        <asp:HiddenField ID="hfQuoteRev" runat="server" Value='<%# Bind("QuoteRev") %>' />
        <div class="row">
        <div class="form-group col-md-4"><label>Electric energy</label><asp:TextBox ID="txtEECost" runat="server" CssClass="form-control" Text='<%# Bind("EECost") %>' /></div>
        <div class="form-group col-md-4"><label>Gas</label><asp:TextBox ID="txtGasCost" runat="server" CssClass="form-control" Text='<%# Bind("GasCost") %>' /></div>
        <div class="form-group col-md-4"><label>Packaging</label><asp:TextBox ID="txtPackCost" runat="server" CssClass="form-control" Text='<%# Bind("PackCost") %>' /></div>
        <div class="form-group col-md-4"><label>Transport</label><asp:TextBox ID="txtTranspCost" runat="server" CssClass="form-control" Text='<%# Bind("TranspCost") %>' /></div>
        </div>
        <asp:LinkButton runat="server" CommandName="Update" CssClass="btn btn-primary"><i class="fa fa-check"></i> Save</asp:LinkButton>
        <asp:LinkButton runat="server" CommandName="Cancel" CssClass="btn btn-default">Cancel</asp:LinkButton>
    </EditItemTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="odsQuotes" runat="server" TypeName="C2P_Data.DS_QuotesTableAdapters.QuoteFull_QTableAdapter" SelectMethod="getByKey" UpdateMethod="updateCosts" OnUpdated="odsQuotes_Updated">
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
        <asp:Parameter Name="EECost" Type="Decimal" />
        <asp:Parameter Name="GasCost" Type="Decimal" />
        <asp:Parameter Name="PackCost" Type="Decimal" />
        <asp:Parameter Name="TranspCost" Type="Decimal" />
    </UpdateParameters>
</asp:ObjectDataSource>
