<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_AgentsMan.ascx.cs" Inherits="C2P.WebUserControls.mod_AgentsMan" %>
<div class="form-inline">
    <asp:TextBox ID="txtNewVal" runat="server" CssClass="form-control" />
    <asp:LinkButton ID="lbtNew" runat="server" CssClass="btn btn-default" OnClick="lbtNew_Click"><i class="fa fa-plus"></i> <%: traduci("btnNew") %></asp:LinkButton>
</div>
<asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
    DataSourceID="ods" DataKeyNames="Agente,ImpType,ProdType" OnDataBound="grView_DataBound" OnRowEditing="grView_RowEditing">
    <Columns>
        <asp:CommandField ShowEditButton="true" ButtonType="Link" EditText="&lt;i class=&quot;fa fa-pencil&quot;&gt;&lt;/i&gt;" />
        <asp:TemplateField HeaderText="Agente" SortExpression="Agente">
            <ItemTemplate><i class='<%# checkValEq(Eval("Agente"), Session["valoreCercato"]) ? "fa fa-star" : "" %>'></i> <%# Eval("Agente") %></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="ImpType" HeaderText="ImpType" SortExpression="ImpType" ReadOnly="true" />
        <asp:BoundField DataField="ProdType" HeaderText="ProdType" SortExpression="ProdType" ReadOnly="true" />
        <asp:BoundField DataField="Perc" HeaderText="Perc" SortExpression="Perc" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
    </Columns>
</asp:GridView>
<asp:Label ID="lblNumRec" runat="server" CssClass="text-muted small" />
<asp:ObjectDataSource ID="ods" runat="server" OnSelected="ods_Selected" TypeName="C2P_Data.c2pDataSetTableAdapters.AgentsTableAdapter" SelectMethod="GetData" UpdateMethod="Update"
    OldValuesParameterFormatString="original_{0}">
    <SelectParameters>
        <asp:SessionParameter Name="searchVal" SessionField="valoreCercato" Type="String" ConvertEmptyStringToNull="false" />
    </SelectParameters>
    <UpdateParameters>
        <asp:Parameter Name="Perc" Type="Decimal" />
        <asp:Parameter Name="original_Agente" Type="String" />
        <asp:Parameter Name="original_ImpType" Type="String" />
        <asp:Parameter Name="original_ProdType" Type="String" />
    </UpdateParameters>
</asp:ObjectDataSource>
