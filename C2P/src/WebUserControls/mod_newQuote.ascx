<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_newQuote.ascx.cs" Inherits="C2P.WebUserControls.mod_newQuote" %>
<%@ Register Src="~/WebUserControls/mod_autocomplete.ascx" TagPrefix="uc" TagName="mod_autocomplete" %>
<div class="panel panel-default">
    <div class="panel-heading"><asp:Label ID="Label1" runat="server"><%: traduci("NewQuote") %></asp:Label></div>
    <div class="panel-body">
        <uc:mod_autocomplete ID="acCliente" runat="server" ServicePath="/Services/WS_data.asmx/Clients" />
        <uc:mod_autocomplete ID="acArticolo" runat="server" ServicePath="/Services/WS_data.asmx/Items" />
        <div class="form-group">
            <asp:Label ID="lblLega" runat="server" CssClass="control-label" />
            <asp:DropDownList ID="ddlLega" runat="server" CssClass="form-control" DataSourceID="odsLega" DataTextField="Label" DataValueField="RawMat" AppendDataBoundItems="true"
                AutoPostBack="true" OnSelectedIndexChanged="ddlLega_SelectedIndexChanged"><asp:ListItem Value="">--</asp:ListItem></asp:DropDownList>
        </div>
        <div class="row">
            <div class="form-group col-xs-4"><asp:Label ID="lblBaseAl" runat="server" Text="Base cost" /><asp:TextBox ID="txtBaseAl" runat="server" CssClass="form-control" AutoPostBack="true" OnTextChanged="txtBaseAl_TextChanged" /></div>
            <div class="form-group col-xs-4"><asp:Label ID="lblExtraLega" runat="server" Text="Alloy extra" /><asp:TextBox ID="txtExtraLega" runat="server" CssClass="form-control" AutoPostBack="true" OnTextChanged="txtExtraLega_TextChanged" /></div>
            <div class="form-group col-xs-4"><asp:Label ID="Label3" runat="server" Text="Total" /><p class="form-control-static"><asp:Label ID="lblImportoTot" runat="server" /> <asp:Label ID="Label2" runat="server" Text="EUR/kg" /></p></div>
        </div>
        <div class="row">
            <div class="form-group col-xs-4"><asp:Label ID="Label5" runat="server" Text="Batch (kg)" /><asp:TextBox ID="txtLotto" runat="server" CssClass="form-control" AutoPostBack="true" OnTextChanged="txtLotto_TextChanged" /></div>
            <div class="form-group col-xs-8"><asp:Label ID="Label7" runat="server" Text="Incoterm" />
                <asp:DropDownList ID="ddlConsegna" runat="server" CssClass="form-control" DataSourceID="odsConsegna" DataTextField="Label" DataValueField="Value" AppendDataBoundItems="true"
                    AutoPostBack="true" OnSelectedIndexChanged="ddlConsegna_SelectedIndexChanged"><asp:ListItem Value="">--</asp:ListItem></asp:DropDownList></div>
        </div>
        <div class="form-group"><asp:Label ID="Label8" runat="server" Text="Note" /><asp:TextBox ID="txtNote" runat="server" CssClass="form-control" AutoPostBack="true" OnTextChanged="txtNote_TextChanged" /></div>
        <asp:Label ID="Label4" runat="server" />
        <asp:Button ID="btnNew" runat="server" CssClass="btn btn-primary" Text="Create quote" OnClick="btnNew_Click" />
        <asp:Button ID="btnReset" runat="server" CssClass="btn btn-default" Text="Reset" OnClick="btnReset_Click" />
    </div>
</div>
<asp:ObjectDataSource ID="odsLega" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.RawMatTableAdapter" SelectMethod="getList" />
<asp:ObjectDataSource ID="odsConsegna" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ListValuesTableAdapter" SelectMethod="getList">
    <SelectParameters><asp:Parameter Name="TableName" DefaultValue="Quote" /><asp:Parameter Name="FieldName" DefaultValue="CodInco" /></SelectParameters>
</asp:ObjectDataSource>
