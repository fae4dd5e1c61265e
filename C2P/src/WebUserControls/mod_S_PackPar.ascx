<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_S_PackPar.ascx.cs" Inherits="C2P.WebUserControls.mod_S_PackPar" %>
<h3><%: traduci("PackPar") %></h3>
<asp:FormView ID="frmView" runat="server" DataSourceID="odsQuotes" RenderOuterTable="false" OnModeChanged="frmView_ModeChanged" OnDataBound="frmView_DataBound">
    <ItemTemplate>
        <table class="table table-condensed">
            <tr><th>Package</th><td class="text-right"><%# Eval("CodPackag") %></td></tr>
            <tr><th>Description</th><td class="text-right"><%# Eval("PkgDesc") %></td></tr>
            <tr><th>Package weight (kg)</th><td class="text-right"><%# Eval("PWeight", "{0:N2}") %></td></tr>
            <tr><th>Tare (kg)</th><td class="text-right"><%# Eval("PTare", "{0:N2}") %></td></tr>
            <tr><th>Packing scrap</th><td class="text-right"><%# Eval("DSR", "{0:P2}") %></td></tr>
            <tr><th>Packing scrap (plant)</th><td class="text-right"><%# Eval("DSR_avg", "{0:P2}") %></td></tr>
            <tr><th>Packaging (EUR/kg)</th><td class="text-right"><%# Eval("PackCost", "{0:N4}") %></td></tr>
            <tr><th>Packing line (EUR/kg)</th><td class="text-right"><%# Eval("SellCost04", "{0:N4}") %></td></tr>
        </table>
    </ItemTemplate>
    <EditItemTemplate>
        <asp:HiddenField ID="hfQuoteType" runat="server" Value='<%# Bind("QuoteType") %>' />
        <asp:HiddenField ID="hfCodQuote" runat="server" Value='<%# Bind("CodQuote") %>' />
        <asp:HiddenField ID="hfQuoteRev" runat="server" Value='<%# Bind("QuoteRev") %>' />
        <div class="row">
        <div class="form-group col-md-4"><label>Package</label><asp:DropDownList ID="ddlPackage" runat="server" CssClass="form-control" DataSourceID="odsPackage" DataTextField="Label" DataValueField="CodPackag" SelectedValue='<%# Bind("CodPackag") %>' AppendDataBoundItems="true"><asp:ListItem Value="">--</asp:ListItem></asp:DropDownList></div>
        <div class="form-group col-md-4"><label>Package weight (kg)</label><asp:TextBox ID="txtPWeight" runat="server" CssClass="form-control" Text='<%# Bind("PWeight") %>' /></div>
        <div class="form-group col-md-4"><label>Tare (kg)</label><asp:TextBox ID="txtPTare" runat="server" CssClass="form-control" Text='<%# Bind("PTare") %>' /></div>
        <div class="form-group col-md-4"><label>Packing scrap %</label><asp:TextBox ID="txtDSR_sim" runat="server" CssClass="form-control" Text='<%# Bind("DSR_sim") %>' /></div>
        </div>
        <asp:LinkButton runat="server" CommandName="Update" CssClass="btn btn-primary"><i class="fa fa-check"></i> Save</asp:LinkButton>
        <asp:LinkButton runat="server" CommandName="Cancel" CssClass="btn btn-default">Cancel</asp:LinkButton>
    </EditItemTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="odsQuotes" runat="server" TypeName="C2P_Data.DS_QuotesTableAdapters.QuoteFull_QTableAdapter" SelectMethod="getByKey" UpdateMethod="updateSimPackPar" OnUpdated="odsQuotes_Updated" OnUpdating="odsQuotes_Updating">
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
        <asp:Parameter Name="CodPackag" Type="String" />
        <asp:Parameter Name="PWeight" Type="String" />
        <asp:Parameter Name="PTare" Type="String" />
        <asp:Parameter Name="DSR_sim" Type="String" />
    </UpdateParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsPackage" runat="server" TypeName="C2P_Data.DS_PackagesTableAdapters.PackagesTableAdapter" SelectMethod="getList" />
