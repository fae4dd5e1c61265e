<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_RawMatMan.ascx.cs" Inherits="C2P.WebUserControls.mod_RawMatMan" %>
<div class="form-inline">
    <asp:TextBox ID="txtNewVal" runat="server" CssClass="form-control" />
    <asp:LinkButton ID="lbtNew" runat="server" CssClass="btn btn-default" OnClick="lbtNew_Click"><i class="fa fa-plus"></i> <%: traduci("btnNew") %></asp:LinkButton>
</div>
<asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
    DataSourceID="ods" DataKeyNames="RawMat" OnDataBound="grView_DataBound" OnRowEditing="grView_RowEditing">
    <Columns>
        <asp:CommandField ShowEditButton="true" ButtonType="Link" EditText="&lt;i class=&quot;fa fa-pencil&quot;&gt;&lt;/i&gt;" />
        <asp:BoundField DataField="RawMat" HeaderText="RawMat" SortExpression="RawMat" ReadOnly="true" />
        <asp:BoundField DataField="RawMatDescr" HeaderText="RawMatDescr" SortExpression="RawMatDescr" />
        <asp:BoundField DataField="ExtraMatCost" HeaderText="ExtraMatCost" SortExpression="ExtraMatCost" DataFormatString="{0:0.######}" ApplyFormatInEditMode="false" />
        <asp:TemplateField HeaderText="ProcYield" SortExpression="ProcYield">
            <ItemTemplate><%# Eval("ProcYield", "{0:P2}") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="txtProcYield" runat="server" CssClass="form-control input-sm" Text='<%# Bind("ProcYield") %>' /> %</EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="CSR" SortExpression="CSR">
            <ItemTemplate><%# Eval("CSR", "{0:P2}") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="txtCSR" runat="server" CssClass="form-control input-sm" Text='<%# Bind("CSR") %>' /> %</EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="SSR" SortExpression="SSR">
            <ItemTemplate><%# Eval("SSR", "{0:P2}") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="txtSSR" runat="server" CssClass="form-control input-sm" Text='<%# Bind("SSR") %>' /> %</EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="SSVR" SortExpression="SSVR">
            <ItemTemplate><%# Eval("SSVR", "{0:P2}") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="txtSSVR" runat="server" CssClass="form-control input-sm" Text='<%# Bind("SSVR") %>' /> %</EditItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="lblNumRec" runat="server" CssClass="text-muted small" />
<asp:ObjectDataSource ID="ods" runat="server" OnSelected="ods_Selected" TypeName="C2P_Data.c2pDataSetTableAdapters.RawMatTableAdapter" SelectMethod="GetData" UpdateMethod="Update"
    OldValuesParameterFormatString="original_{0}" OnUpdating="ods_Updating">
    <SelectParameters>
        <asp:SessionParameter Name="searchVal" SessionField="valoreCercato" Type="String" ConvertEmptyStringToNull="false" />
    </SelectParameters>
    <UpdateParameters>
        <asp:Parameter Name="RawMatDescr" Type="String" />
        <asp:Parameter Name="ExtraMatCost" Type="Decimal" />
        <asp:Parameter Name="ProcYield" Type="String" />
        <asp:Parameter Name="CSR" Type="String" />
        <asp:Parameter Name="SSR" Type="String" />
        <asp:Parameter Name="SSVR" Type="String" />
        <asp:Parameter Name="original_RawMat" Type="String" />
    </UpdateParameters>
</asp:ObjectDataSource>
