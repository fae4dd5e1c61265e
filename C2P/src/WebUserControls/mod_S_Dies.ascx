<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_S_Dies.ascx.cs" Inherits="C2P.WebUserControls.mod_S_Dies" %>
<h3><%: traduci("DiesPar") %></h3>
<asp:FormView ID="frmView" runat="server" DataSourceID="odsQuotes" RenderOuterTable="false" OnModeChanged="frmView_ModeChanged">
    <ItemTemplate>
        <table class="table table-condensed">
            <tr><th>Dies type</th><td class="text-right"><%# Eval("TipoDies") %></td></tr>
            <tr><th>Dies group</th><td class="text-right"><%# Eval("CodDiesGroup") %></td></tr>
            <tr><th>Diameter</th><td class="text-right"><%# Eval("DiamDies", "{0:N1}") %></td></tr>
            <tr><th>Holes</th><td class="text-right"><%# Eval("HoleNumDies") %></td></tr>
            <tr><th>Dies price</th><td class="text-right"><%# Eval("DiesPrice", "{0:N2}") %></td></tr>
            <tr><th>Group average price</th><td class="text-right"><%# Eval("DiesPrice_avg", "{0:N2}") %></td></tr>
            <tr><th>Sample price</th><td class="text-right"><%# Eval("SamplePrice", "{0:N2}") %></td></tr>
            <tr><th>Paid by customer</th><td class="text-right"><%# Eval("DiesPriceClientQuote", "{0:N2}") %></td></tr>
            <tr><th>Technical life (kg)</th><td class="text-right"><%# Eval("DiesTecLife", "{0:N0}") %></td></tr>
            <tr><th>Commercial life</th><td class="text-right"><%# Eval("DiesCommLife", "{0:N0}") %></td></tr>
            <tr><th>Monthly sales forecast</th><td class="text-right"><%# Eval("MonthSalesPrev") %></td></tr>
            <tr><th>By class</th><td class="text-right"><%# Eval("DiesByClass") %></td></tr>
            <tr><th>Dies cost (EUR/kg)</th><td class="text-right"><%# Eval("DiesCost", "{0:N4}") %></td></tr>
        </table>
    </ItemTemplate>
    <EditItemTemplate>
        <asp:HiddenField ID="hfQuoteType" runat="server" Value='<%# Bind("QuoteType") %>' />
        <asp:HiddenField ID="hfCodQuote" runat="server" Value='<%# Bind("CodQuote") %>' />
        <asp:HiddenField ID="hfQuoteRev" runat="server" Value='<%# Bind("QuoteRev") %>' />
        <div class="row">
        <div class="form-group col-md-4"><label>Dies group</label><asp:TextBox ID="txtCodDiesGroup" runat="server" CssClass="form-control" Text='<%# Bind("CodDiesGroup") %>' /></div>
        <div class="form-group col-md-4"><label>Diameter</label><asp:TextBox ID="txtDiamDies" runat="server" CssClass="form-control" Text='<%# Bind("DiamDies") %>' /></div>
        <div class="form-group col-md-4"><label>Holes</label><asp:TextBox ID="txtHoleNumDies" runat="server" CssClass="form-control" Text='<%# Bind("HoleNumDies") %>' /></div>
        <div class="form-group col-md-4"><label>Dies price</label><asp:TextBox ID="txtDiesPrice" runat="server" CssClass="form-control" Text='<%# Bind("DiesPrice") %>' /></div>
        <div class="form-group col-md-4"><label>Sample price</label><asp:TextBox ID="txtSamplePrice" runat="server" CssClass="form-control" Text='<%# Bind("SamplePrice") %>' /></div>
        <div class="form-group col-md-4"><label>Paid by customer</label><asp:TextBox ID="txtDiesPriceClientQuote" runat="server" CssClass="form-control" Text='<%# Bind("DiesPriceClientQuote") %>' /></div>
        <div class="form-group col-md-4"><label>Technical life (kg)</label><asp:TextBox ID="txtDiesTecLife" runat="server" CssClass="form-control" Text='<%# Bind("DiesTecLife") %>' /></div>
        <div class="form-group col-md-4"><label>Commercial life</label><asp:TextBox ID="txtDiesCommLife" runat="server" CssClass="form-control" Text='<%# Bind("DiesCommLife") %>' /></div>
        <div class="form-group col-md-4"><label>Monthly sales forecast</label><asp:TextBox ID="txtMonthSalesPrev" runat="server" CssClass="form-control" Text='<%# Bind("MonthSalesPrev") %>' /></div>
        <div class="form-group col-md-4"><label>By class</label><asp:CheckBox ID="chkDiesByClass" runat="server" Checked='<%# Bind("DiesByClass") %>' /></div>
        </div>
        <asp:LinkButton runat="server" CommandName="Update" CssClass="btn btn-primary"><i class="fa fa-check"></i> Save</asp:LinkButton>
        <asp:LinkButton runat="server" CommandName="Cancel" CssClass="btn btn-default">Cancel</asp:LinkButton>
    </EditItemTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="odsQuotes" runat="server" TypeName="C2P_Data.DS_QuotesTableAdapters.QuoteFull_QTableAdapter" SelectMethod="getByKey" UpdateMethod="updateSimDies" OnUpdated="odsQuotes_Updated">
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
        <asp:Parameter Name="CodDiesGroup" Type="String" />
        <asp:Parameter Name="DiamDies" Type="String" />
        <asp:Parameter Name="HoleNumDies" Type="String" />
        <asp:Parameter Name="DiesPrice" Type="Decimal" />
        <asp:Parameter Name="SamplePrice" Type="Decimal" />
        <asp:Parameter Name="DiesPriceClientQuote" Type="Decimal" />
        <asp:Parameter Name="DiesTecLife" Type="Decimal" />
        <asp:Parameter Name="DiesCommLife" Type="Decimal" />
        <asp:Parameter Name="MonthSalesPrev" Type="Int32" />
        <asp:Parameter Name="DiesByClass" Type="Boolean" />
    </UpdateParameters>
</asp:ObjectDataSource>
