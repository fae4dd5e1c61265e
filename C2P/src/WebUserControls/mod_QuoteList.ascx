<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_QuoteList.ascx.cs" Inherits="C2P.WebUserControls.mod_QuoteList" %>
<%@ Register TagPrefix="c2p" Namespace="C2P.WebUserControls" Assembly="C2P" %>
<asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" PageSize="15"
    DataSourceID="odsQuotes" DataKeyNames="QuoteType,CodQuote,QuoteRev" OnSelectedIndexChanged="grView_SelectedIndexChanged">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <c2p:LinkButtonRiga runat="server" CommandName="Select" CommandArgument="load" OnCommand="lbt_Command" ToolTip="load"><i class="fa fa-upload"></i></c2p:LinkButtonRiga>
                <c2p:LinkButtonRiga runat="server" CommandName="Select" CommandArgument="toDetail" OnCommand="lbt_Command" ToolTip="open"><i class="fa fa-folder-open"></i></c2p:LinkButtonRiga>
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="QuoteType" HeaderText="Type" />
        <asp:BoundField DataField="CodQuote" HeaderText="Quote" />
        <asp:BoundField DataField="QuoteRev" HeaderText="Rev" />
        <asp:BoundField DataField="ClientName" HeaderText="Customer" />
        <asp:BoundField DataField="CodItem" HeaderText="Article" />
        <asp:BoundField DataField="RawMat" HeaderText="Alloy" />
        <asp:BoundField DataField="BatchQty" HeaderText="Batch" />
        <asp:BoundField DataField="PriceOff" HeaderText="Price" DataFormatString="{0:N4}" />
        <asp:BoundField DataField="DtMod" HeaderText="Date" DataFormatString="{0:d}" />
    </Columns>
</asp:GridView>
<asp:ObjectDataSource ID="odsQuotes" runat="server" TypeName="C2P_Data.DS_QuotesTableAdapters.QuoteList_QTableAdapter" SelectMethod="getBySearch">
    <SelectParameters>
        <asp:SessionParameter Name="codClient" SessionField="codClient" Type="String" ConvertEmptyStringToNull="false" />
        <asp:SessionParameter Name="CodItem" SessionField="CodItem" Type="String" ConvertEmptyStringToNull="false" />
        <asp:SessionParameter Name="RawMat" SessionField="RawMat" Type="String" ConvertEmptyStringToNull="false" />
    </SelectParameters>
</asp:ObjectDataSource>
