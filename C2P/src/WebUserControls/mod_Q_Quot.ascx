<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_Q_Quot.ascx.cs" Inherits="C2P.WebUserControls.mod_Q_Quot" %>
<h3><%: traduci("Quotation") %></h3>
<asp:FormView ID="frmView" runat="server" DataSourceID="odsQuotes" RenderOuterTable="false" OnModeChanged="frmView_ModeChanged">
    <ItemTemplate>
        <table class="table table-condensed">
            <tr><th>Offered price (EUR/kg)</th><td class="text-right"><%# Eval("PriceOff", "{0:N4}") %></td></tr>
            <tr runat="server" visible="<%# userIsSuper %>"><th>Full cost with plant charge</th><td class="text-right"><%# string.Format("{0:N4}", Convert.ToDecimal(Eval("FVC")) * (1 + Convert.ToDecimal(Eval("Charge")))) %></td></tr>
            <tr runat="server" visible="<%# userIsAdmin %>"><th>Net margin (EUR/kg)</th><td class="text-right"><%# Eval("NetMar", "{0:N4}") %></td></tr>
        </table>
    </ItemTemplate>
    <EditItemTemplate>
        <asp:HiddenField ID="hfQuoteType" runat="server" Value='<%# Bind("QuoteType") %>' />
        <asp:HiddenField ID="hfCodQuote" runat="server" Value='<%# Bind("CodQuote") %>' />
        <asp:HiddenField ID="hfQuoteRev" runat="server" Value='<%# Bind("QuoteRev") %>' />
        <div class="form-group"><label>Offered price (EUR/kg)</label><asp:TextBox ID="txtPriceOff" runat="server" CssClass="form-control" Text='<%# Bind("PriceOff") %>' /></div>
        <asp:LinkButton runat="server" CommandName="Update" CssClass="btn btn-primary"><i class="fa fa-check"></i> Save</asp:LinkButton>
        <asp:LinkButton runat="server" CommandName="Cancel" CssClass="btn btn-default">Cancel</asp:LinkButton>
    </EditItemTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="odsQuotes" runat="server" TypeName="C2P_Data.DS_QuotesTableAdapters.QuoteFull_QTableAdapter" SelectMethod="getByKey" UpdateMethod="updatePrice" OnUpdated="odsQuotes_Updated">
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
        <asp:Parameter Name="PriceOff" Type="Decimal" />
    </UpdateParameters>
</asp:ObjectDataSource>
