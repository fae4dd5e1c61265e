<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_vocabolario.ascx.cs" Inherits="mod_vocabolario" %>
<div class="form-inline">
    <asp:TextBox ID="txtNewLemma" runat="server" CssClass="form-control" placeholder="Lemma" />
    <asp:Button ID="btnNewLemma" runat="server" CssClass="btn btn-default" OnClick="btnNewLemma_Click" />
    <asp:Button ID="btnReset" runat="server" CssClass="btn btn-link" Text="Reset" OnClick="btnReset_Click" />
</div>
<asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
    DataSourceID="ods" DataKeyNames="Lingua,Lemma" OnDataBound="grView_DataBound" OnSelectedIndexChanged="grView_SelectedIndexChanged" OnRowEditing="grView_RowEditing">
    <Columns>
        <asp:CommandField ShowSelectButton="true" ShowEditButton="true" ButtonType="Link" SelectText="&lt;i class=&quot;fa fa-search&quot;&gt;&lt;/i&gt;" EditText="&lt;i class=&quot;fa fa-pencil&quot;&gt;&lt;/i&gt;" />
        <asp:BoundField DataField="Lingua" HeaderText="Lingua" SortExpression="Lingua" ReadOnly="true" />
        <asp:BoundField DataField="Lemma" HeaderText="Lemma" SortExpression="Lemma" ReadOnly="true" />
        <asp:BoundField DataField="Traduzione" HeaderText="Traduzione" SortExpression="Traduzione" />
    </Columns>
</asp:GridView>
<asp:Label ID="lblNumRec" runat="server" CssClass="text-muted small" />
<asp:ObjectDataSource ID="ods" runat="server" OnSelected="ods_Selected" TypeName="SteamWare.VocabolarioTableAdapter" SelectMethod="GetData" UpdateMethod="UpdateQuery"
    OldValuesParameterFormatString="original_{0}" OnUpdated="ods_Updated" OnInserted="ods_Inserted">
    <SelectParameters><asp:SessionParameter Name="searchVal" SessionField="valoreCercato" Type="String" ConvertEmptyStringToNull="false" /></SelectParameters>
    <UpdateParameters>
        <asp:Parameter Name="Traduzione" Type="String" />
        <asp:Parameter Name="original_Lingua" Type="String" />
        <asp:Parameter Name="original_Lemma" Type="String" />
    </UpdateParameters>
</asp:ObjectDataSource>
