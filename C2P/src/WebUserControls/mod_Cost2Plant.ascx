<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_Cost2Plant.ascx.cs" Inherits="C2P.WebUserControls.mod_Cost2Plant" %>
<div class="form-inline">
    <asp:LinkButton ID="lbtNew" runat="server" CssClass="btn btn-default" OnClick="lbtNew_Click"><i class="fa fa-plus"></i> <%: traduci("btnInsMissing") %></asp:LinkButton>
</div>
<asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
    DataSourceID="ods" DataKeyNames="CodPlant,CodItemGroup" OnDataBound="grView_DataBound" OnRowEditing="grView_RowEditing">
    <Columns>
        <asp:CommandField ShowEditButton="true" ButtonType="Link" EditText="&lt;i class=&quot;fa fa-pencil&quot;&gt;&lt;/i&gt;" />
        <asp:TemplateField HeaderText="CodPlant" SortExpression="CodPlant">
            <ItemTemplate><i class='<%# checkValEq(Eval("CodPlant"), Session["valoreCercato"]) ? "fa fa-star" : "" %>'></i> <%# Eval("CodPlant") %></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="CodItemGroup" HeaderText="CodItemGroup" SortExpression="CodItemGroup" ReadOnly="true" />
        <asp:BoundField DataField="NetProd01" HeaderText="NetProd01" SortExpression="NetProd01" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:BoundField DataField="WSR01" HeaderText="WSR01" SortExpression="WSR01" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:BoundField DataField="MSR01" HeaderText="MSR01" SortExpression="MSR01" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:BoundField DataField="FC4UG01" HeaderText="FC4UG01" SortExpression="FC4UG01" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:BoundField DataField="VC4UG01" HeaderText="VC4UG01" SortExpression="VC4UG01" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:BoundField DataField="OH4UG01" HeaderText="OH4UG01" SortExpression="OH4UG01" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:BoundField DataField="SC4UG01" HeaderText="SC4UG01" SortExpression="SC4UG01" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:BoundField DataField="NetProd04" HeaderText="NetProd04" SortExpression="NetProd04" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:BoundField DataField="DSR" HeaderText="DSR" SortExpression="DSR" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:BoundField DataField="FC4UG04" HeaderText="FC4UG04" SortExpression="FC4UG04" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:BoundField DataField="VC4UG04" HeaderText="VC4UG04" SortExpression="VC4UG04" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
    </Columns>
</asp:GridView>
<asp:Label ID="lblNumRec" runat="server" CssClass="text-muted small" />
<asp:ObjectDataSource ID="ods" runat="server" OnSelected="ods_Selected" TypeName="C2P_Data.c2pDataSetTableAdapters.Cost2PlantTableAdapter" SelectMethod="GetData" UpdateMethod="Update"
    OldValuesParameterFormatString="original_{0}">
    <SelectParameters>
        <asp:SessionParameter Name="searchVal" SessionField="valoreCercato" Type="String" ConvertEmptyStringToNull="false" />
    </SelectParameters>
    <UpdateParameters>
        <asp:Parameter Name="NetProd01" Type="Decimal" />
        <asp:Parameter Name="WSR01" Type="Decimal" />
        <asp:Parameter Name="MSR01" Type="Decimal" />
        <asp:Parameter Name="FC4UG01" Type="Decimal" />
        <asp:Parameter Name="VC4UG01" Type="Decimal" />
        <asp:Parameter Name="OH4UG01" Type="Decimal" />
        <asp:Parameter Name="SC4UG01" Type="Decimal" />
        <asp:Parameter Name="NetProd04" Type="Decimal" />
        <asp:Parameter Name="DSR" Type="Decimal" />
        <asp:Parameter Name="FC4UG04" Type="Decimal" />
        <asp:Parameter Name="VC4UG04" Type="Decimal" />
        <asp:Parameter Name="original_CodPlant" Type="String" />
        <asp:Parameter Name="original_CodItemGroup" Type="String" />
    </UpdateParameters>
</asp:ObjectDataSource>
