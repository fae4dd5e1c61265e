<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_OffersArchive.ascx.cs" Inherits="C2P.WebUserControls.mod_OffersArchive" %>
<%@ Register TagPrefix="c2p" Namespace="C2P.WebUserControls" Assembly="C2P" %>
<%@ Register Src="~/WebUserControls/mod_selPeriodo.ascx" TagPrefix="uc" TagName="mod_selPeriodo" %>
<%@ Register Src="~/WebUserControls/mod_range.ascx" TagPrefix="uc" TagName="mod_range" %>
<%@ Register Src="~/WebUserControls/mod_autocomplete.ascx" TagPrefix="uc" TagName="mod_autocomplete" %>
<div class="panel panel-default">
    <div class="panel-body">
        <div class="row">
            <div class="col-md-4"><uc:mod_autocomplete ID="acClient" runat="server" ServicePath='<%# serviceUrl("Clients") %>' placeholder="Customer" /></div>
            <div class="col-md-4"><uc:mod_autocomplete ID="acMaterial" runat="server" ServicePath='<%# serviceUrl("RawMat") %>' placeholder="Alloy" /></div>
            <div class="col-md-4"><uc:mod_autocomplete ID="acItem" runat="server" ServicePath='<%# serviceUrl("Items") %>' placeholder="Article" /></div>
        </div>
        <div class="row">
            <div class="col-md-6"><uc:mod_selPeriodo ID="mod_selPeriodo1" runat="server" /></div>
            <div class="col-md-6"><uc:mod_range ID="mod_range1" runat="server" /></div>
        </div>
        <div class="form-inline">
            <asp:RadioButtonList ID="rblTipo" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" DataSourceID="ods_rblTipo" DataTextField="Label" DataValueField="Value"
                AutoPostBack="true" OnSelectedIndexChanged="rblTipo_SelectedIndexChanged" OnPreRender="rblTipo_PreRender" />
            <asp:RadioButtonList ID="rblQState" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" DataSourceID="ods_rblQState" DataTextField="Label" DataValueField="Value"
                AutoPostBack="true" OnSelectedIndexChanged="rblQState_SelectedIndexChanged" OnPreRender="rblQState_PreRender" />
            <asp:TextBox ID="txtSearch" runat="server" CssClass="form-control" placeholder="Text" AutoPostBack="true" OnTextChanged="txtSearch_TextChanged" />
            <asp:LinkButton ID="lbtSearch" runat="server" CssClass="btn btn-primary" OnClick="lbtSearch_Click"><i class="fa fa-search"></i> <%: traduci("lbtSearch") %></asp:LinkButton>
            <asp:LinkButton ID="lbtReset" runat="server" CssClass="btn btn-default" OnClick="lbtReset_Click"><i class="fa fa-times"></i></asp:LinkButton>
        </div>
    </div>
</div>
<div class="btn-toolbar">
    <asp:LinkButton ID="lbOpen" runat="server" OnClick="lbOpen_Click"><i class="fa fa-folder-open"></i> <%: traduci("lbOpen") %></asp:LinkButton>
    <asp:LinkButton ID="lbDuplicate" runat="server" OnClick="lbDuplicate_Click"><i class="fa fa-copy"></i> <%: traduci("lbDuplicate") %></asp:LinkButton>
    <asp:LinkButton ID="lbDelete" runat="server" OnClick="lbDelete_Click"><i class="fa fa-trash"></i> <%: traduci("lbDelete") %></asp:LinkButton>
    <asp:LinkButton ID="lbSimulate" runat="server" OnClick="lbSimulate_Click"><i class="fa fa-flask"></i> <%: traduci("lbSimulate") %></asp:LinkButton>
    <asp:LinkButton ID="lbPrint" runat="server" OnClick="lbPrint_Click"><i class="fa fa-print"></i> <%: traduci("lbPrint") %></asp:LinkButton>
    <asp:DropDownList ID="ddlTypeDoc" runat="server" CssClass="form-control input-sm" style="display:inline-block;width:auto" DataSourceID="odsTipoDoc" DataTextField="Label" DataValueField="Value" />
</div>
<div id="numRes" runat="server" class="text-muted"><asp:Label ID="lblResults" runat="server"><%= numRecords %></asp:Label>
    <asp:TextBox ID="txtPageSize" runat="server" Text="10" Width="4em" AutoPostBack="true" OnTextChanged="txtPageSize_TextChanged" /></div>
<asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
    DataSourceID="odsQuotes" DataKeyNames="QuoteType,CodQuote,QuoteRev" OnSelectedIndexChanged="grView_SelectedIndexChanged" OnSorted="grView_Sorted">
    <Columns>
        <asp:TemplateField>
            <HeaderTemplate><asp:CheckBox ID="chkAll" runat="server" AutoPostBack="true" OnCheckedChanged="btnSelAll_Click" /></HeaderTemplate>
            <ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" AutoPostBack="true" OnCheckedChanged="btnSel_Click" /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField>
            <ItemTemplate>
                <c2p:LinkButtonRiga runat="server" CommandName="Select" CommandArgument="toDetail" OnCommand="lbt_Command"><i class="fa fa-folder-open"></i></c2p:LinkButtonRiga>
            </ItemTemplate>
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
<asp:ObjectDataSource ID="odsQuotes" runat="server" TypeName="C2P_Data.DS_QuotesTableAdapters.QuoteFull_QTableAdapter" SelectMethod="getArchive" OnSelecting="odsQuotes_Selecting">
    <SelectParameters>
        <asp:ControlParameter Name="CodClient" ControlID="acClient" PropertyName="valore" Type="String" ConvertEmptyStringToNull="false" />
        <asp:ControlParameter Name="CodItem" ControlID="acItem" PropertyName="valore" Type="String" ConvertEmptyStringToNull="false" />
        <asp:ControlParameter Name="RawMat" ControlID="acMaterial" PropertyName="valore" Type="String" ConvertEmptyStringToNull="false" />
        <asp:ControlParameter Name="dtFrom" ControlID="mod_selPeriodo1" PropertyName="inizio" Type="DateTime" />
        <asp:ControlParameter Name="dtTo" ControlID="mod_selPeriodo1" PropertyName="fine" Type="DateTime" />
        <asp:ControlParameter Name="batchMin" ControlID="mod_range1" PropertyName="minValSel" Type="Int32" />
        <asp:ControlParameter Name="batchMax" ControlID="mod_range1" PropertyName="maxValSel" Type="Int32" />
        <asp:ControlParameter Name="QuoteType" ControlID="rblTipo" PropertyName="SelectedValue" Type="String" />
        <asp:ControlParameter Name="IdxQState" ControlID="rblQState" PropertyName="SelectedValue" Type="Int32" />
        <asp:SessionParameter Name="searchVal" SessionField="searchVal" Type="String" ConvertEmptyStringToNull="false" />
    </SelectParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="ods_rblTipo" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ListValuesTableAdapter" SelectMethod="getList">
    <SelectParameters><asp:Parameter Name="TableName" DefaultValue="Archive" /><asp:Parameter Name="FieldName" DefaultValue="QuoteType" /></SelectParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="ods_rblQState" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ListValuesTableAdapter" SelectMethod="getList">
    <SelectParameters><asp:Parameter Name="TableName" DefaultValue="Archive" /><asp:Parameter Name="FieldName" DefaultValue="QState" /></SelectParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsTipoDoc" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ListValuesTableAdapter" SelectMethod="getList">
    <SelectParameters><asp:Parameter Name="TableName" DefaultValue="Archive" /><asp:Parameter Name="FieldName" DefaultValue="TypeDoc" /></SelectParameters>
</asp:ObjectDataSource>
