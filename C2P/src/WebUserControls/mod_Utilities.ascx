<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_Utilities.ascx.cs" Inherits="C2P.WebUserControls.mod_Utilities" %>
<div class="form-inline">
    <asp:LinkButton ID="lbtNew" runat="server" CssClass="btn btn-default" OnClick="lbtNew_Click"><i class="fa fa-plus"></i> <%: traduci("btnInsMissing") %></asp:LinkButton>
</div>
<asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
    DataSourceID="ods" DataKeyNames="CodPlant" OnDataBound="grView_DataBound" OnRowEditing="grView_RowEditing">
    <Columns>
        <asp:CommandField ShowEditButton="true" ButtonType="Link" EditText="&lt;i class=&quot;fa fa-pencil&quot;&gt;&lt;/i&gt;" />
        <asp:TemplateField HeaderText="CodPlant" SortExpression="CodPlant">
            <ItemTemplate><i class='<%# checkValEq(Eval("CodPlant"), Session["valoreCercato"]) ? "fa fa-star" : "" %>'></i> <%# Eval("CodPlant") %></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="EECost" HeaderText="EECost" SortExpression="EECost" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:BoundField DataField="GasCost" HeaderText="GasCost" SortExpression="GasCost" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
    </Columns>
</asp:GridView>
<asp:Label ID="lblNumRec" runat="server" CssClass="text-muted small" />
<asp:ObjectDataSource ID="ods" runat="server" OnSelected="ods_Selected" TypeName="C2P_Data.c2pDataSetTableAdapters.UtilitiesTableAdapter" SelectMethod="GetData" UpdateMethod="Update"
    OldValuesParameterFormatString="original_{0}">
    <SelectParameters>
        <asp:SessionParameter Name="searchVal" SessionField="valoreCercato" Type="String" ConvertEmptyStringToNull="false" />
    </SelectParameters>
    <UpdateParameters>
        <asp:Parameter Name="EECost" Type="Decimal" />
        <asp:Parameter Name="GasCost" Type="Decimal" />
        <asp:Parameter Name="original_CodPlant" Type="String" />
    </UpdateParameters>
</asp:ObjectDataSource>
