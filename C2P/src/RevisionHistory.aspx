<%@ Page Title="RevisionHistory" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="RevisionHistory.aspx.cs" Inherits="C2P.RevisionHistory" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <h2><%: traduci("RevisionHistory") %> <%: Request.QueryString["QuoteType"] %>-<%: Request.QueryString["CodQuote"] %></h2>
<div class="btn-toolbar">
        <asp:LinkButton ID="lbOpen" runat="server" OnClick="lbOpen_Click"><i class="fa fa-folder-open"></i> <%: traduci("lbOpen") %></asp:LinkButton>
        <asp:LinkButton ID="lbDuplicate" runat="server" OnClick="lbDuplicate_Click"><i class="fa fa-copy"></i> <%: traduci("lbDuplicate") %></asp:LinkButton>
        <asp:LinkButton ID="lbSimulate" runat="server" OnClick="lbSimulate_Click"><i class="fa fa-flask"></i> <%: traduci("lbSimulate") %></asp:LinkButton>
        <asp:LinkButton ID="lbPrint" runat="server" OnClick="lbPrint_Click"><i class="fa fa-print"></i> <%: traduci("lbPrint") %></asp:LinkButton>
        <asp:DropDownList ID="ddlTypeDoc" runat="server" CssClass="form-control input-sm" style="display:inline-block;width:auto" DataSourceID="odsTipoDoc" DataTextField="Label" DataValueField="Value" />
    </div>
    <p class="text-muted"><asp:Label ID="lblResults" runat="server"><%= numRecords %></asp:Label></p>
    <asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
        DataSourceID="odsQuotes" DataKeyNames="QuoteType,CodQuote,QuoteRev" OnSelectedIndexChanged="grView_SelectedIndexChanged">
        <Columns>
            <asp:TemplateField>
                <HeaderTemplate><asp:CheckBox ID="chkAll" runat="server" AutoPostBack="true" OnCheckedChanged="btnSelAll_Click" /></HeaderTemplate>
                <ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" AutoPostBack="true" OnCheckedChanged="btnSel_Click" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="QuoteType" HeaderText="Type" SortExpression="QuoteType" />
            <asp:BoundField DataField="CodQuote" HeaderText="Quote" SortExpression="CodQuote" />
            <asp:BoundField DataField="QuoteRev" HeaderText="Rev" SortExpression="QuoteRev" />
            <asp:BoundField DataField="IdxQState" HeaderText="State" SortExpression="IdxQState" />
            <asp:BoundField DataField="ClientName" HeaderText="Customer" SortExpression="ClientName" />
            <asp:BoundField DataField="CodItem" HeaderText="Article" SortExpression="CodItem" />
            <asp:BoundField DataField="RawMat" HeaderText="Alloy" SortExpression="RawMat" />
            <asp:BoundField DataField="BatchQty" HeaderText="Batch" SortExpression="BatchQty" />
            <asp:BoundField DataField="PriceOff" HeaderText="Price" SortExpression="PriceOff" DataFormatString="{0:N4}" />
            <asp:BoundField DataField="UserMod" HeaderText="User" SortExpression="UserMod" />
        </Columns>
    </asp:GridView>
    <asp:ObjectDataSource ID="odsQuotes" runat="server" OnSelected="odsQuotes_Selected" TypeName="C2P_Data.DS_QuotesTableAdapters.QuoteList_QTableAdapter" SelectMethod="getRevisions">
        <SelectParameters>
            <asp:QueryStringParameter Name="QuoteType" QueryStringField="QuoteType" Type="String" />
            <asp:QueryStringParameter Name="CodQuote" QueryStringField="CodQuote" Type="Int64" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:ObjectDataSource ID="odsTipoDoc" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ListValuesTableAdapter" SelectMethod="getList">
        <SelectParameters><asp:Parameter Name="TableName" DefaultValue="Archive" /><asp:Parameter Name="FieldName" DefaultValue="TypeDoc" /></SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
