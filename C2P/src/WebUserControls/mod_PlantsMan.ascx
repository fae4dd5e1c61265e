<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_PlantsMan.ascx.cs" Inherits="C2P.WebUserControls.mod_PlantsMan" %>
<div class="form-inline">
    <asp:TextBox ID="txtNewVal" runat="server" CssClass="form-control" />
    <asp:LinkButton ID="lbtNew" runat="server" CssClass="btn btn-default" OnClick="lbtNew_Click"><i class="fa fa-plus"></i> <%: traduci("btnNew") %></asp:LinkButton>
</div>
<asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
    DataSourceID="ods" DataKeyNames="CodPlant" OnDataBound="grView_DataBound" OnRowEditing="grView_RowEditing">
    <Columns>
        <asp:CommandField ShowEditButton="true" ButtonType="Link" EditText="&lt;i class=&quot;fa fa-pencil&quot;&gt;&lt;/i&gt;" />
        <asp:BoundField DataField="CodPlant" HeaderText="CodPlant" SortExpression="CodPlant" ReadOnly="true" />
        <asp:BoundField DataField="Descr" HeaderText="Descr" SortExpression="Descr" />
        <asp:TemplateField HeaderText="Charge" SortExpression="Charge">
            <ItemTemplate><%# Eval("Charge", "{0:P2}") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="txtCharge" runat="server" CssClass="form-control input-sm" Text='<%# Bind("Charge") %>' /> %</EditItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="lblNumRec" runat="server" CssClass="text-muted small" />
<asp:ObjectDataSource ID="ods" runat="server" OnSelected="ods_Selected" TypeName="C2P_Data.c2pDataSetTableAdapters.PlantsTableAdapter" SelectMethod="GetData" UpdateMethod="Update"
    OldValuesParameterFormatString="original_{0}" OnUpdating="ods_Updating">
    <SelectParameters>
        <asp:SessionParameter Name="searchVal" SessionField="valoreCercato" Type="String" ConvertEmptyStringToNull="false" />
    </SelectParameters>
    <UpdateParameters>
        <asp:Parameter Name="Descr" Type="String" />
        <asp:Parameter Name="Charge" Type="String" />
        <asp:Parameter Name="original_CodPlant" Type="String" />
    </UpdateParameters>
</asp:ObjectDataSource>
