<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_lemmiVocab.ascx.cs" Inherits="mod_lemmiVocab" %>
<h4><%: traduci("lemmiVocab") %></h4>
<asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="false"
    DataSourceID="ods" DataKeyNames="Lingua,Lemma" OnDataBound="grView_DataBound">
    <Columns>
        <asp:CommandField ShowEditButton="true" ButtonType="Link" EditText="&lt;i class=&quot;fa fa-pencil&quot;&gt;&lt;/i&gt;" />
        <asp:BoundField DataField="Lingua" HeaderText="Lingua" ReadOnly="true" />
        <asp:BoundField DataField="Lemma" HeaderText="Lemma" ReadOnly="true" />
        <asp:BoundField DataField="Traduzione" HeaderText="Traduzione" />
    </Columns>
</asp:GridView>
<asp:Label ID="lblNumRec" runat="server" CssClass="text-muted small" />
<asp:ObjectDataSource ID="ods" runat="server" OnSelected="ods_Selected" TypeName="SteamWare.VocabolarioTableAdapter" SelectMethod="getByLemma" UpdateMethod="UpdateQuery" OldValuesParameterFormatString="original_{0}">
    <SelectParameters><asp:SessionParameter Name="lemma" SessionField="lemma_sel" Type="String" ConvertEmptyStringToNull="false" /></SelectParameters>
    <UpdateParameters>
        <asp:Parameter Name="Traduzione" Type="String" />
        <asp:Parameter Name="original_Lingua" Type="String" />
        <asp:Parameter Name="original_Lemma" Type="String" />
    </UpdateParameters>
</asp:ObjectDataSource>
