<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_PackageMan.ascx.cs" Inherits="C2P.WebUserControls.mod_PackageMan" %>
<div class="form-inline">
    <asp:TextBox ID="txtNewVal" runat="server" CssClass="form-control" />
    <asp:LinkButton ID="lbtNew" runat="server" CssClass="btn btn-default" OnClick="lbtNew_Click"><i class="fa fa-plus"></i> <%: traduci("btnNew") %></asp:LinkButton>
</div>
<asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
    DataSourceID="ods" DataKeyNames="CodPackag" OnDataBound="grView_DataBound" OnRowEditing="grView_RowEditing">
    <Columns>
        <asp:CommandField ShowEditButton="true" ButtonType="Link" EditText="&lt;i class=&quot;fa fa-pencil&quot;&gt;&lt;/i&gt;" />
        <asp:BoundField DataField="CodPackag" HeaderText="CodPackag" SortExpression="CodPackag" ReadOnly="true" />
        <asp:BoundField DataField="PkgDesc" HeaderText="PkgDesc" SortExpression="PkgDesc" />
        <asp:BoundField DataField="PkgCost" HeaderText="PkgCost" SortExpression="PkgCost" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:BoundField DataField="Num" HeaderText="Num" SortExpression="Num" />
    </Columns>
</asp:GridView>
<asp:Label ID="lblNumRec" runat="server" CssClass="text-muted small" />
<asp:ObjectDataSource ID="ods" runat="server" OnSelected="ods_Selected" TypeName="C2P_Data.DS_PackagesTableAdapters.PackagesTableAdapter" SelectMethod="GetData" UpdateMethod="Update"
    OldValuesParameterFormatString="original_{0}">
    <SelectParameters>
        <asp:SessionParameter Name="searchVal" SessionField="valoreCercato" Type="String" ConvertEmptyStringToNull="false" />
    </SelectParameters>
    <UpdateParameters>
        <asp:Parameter Name="PkgDesc" Type="String" />
        <asp:Parameter Name="PkgCost" Type="Decimal" />
        <asp:Parameter Name="Num" Type="Int32" />
        <asp:Parameter Name="original_CodPackag" Type="String" />
    </UpdateParameters>
</asp:ObjectDataSource>
