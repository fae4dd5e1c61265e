<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_listValues.ascx.cs" Inherits="C2P.WebUserControls.mod_listValues" %>
<div class="form-inline">
    <asp:DropDownList ID="ddlTable" runat="server" CssClass="form-control" AutoPostBack="true" OnSelectedIndexChanged="ddlTable_SelectedIndexChanged"
        DataSourceID="odsTableName" DataTextField="TableName" DataValueField="TableName" AppendDataBoundItems="true">
        <asp:ListItem Value="">--</asp:ListItem>
    </asp:DropDownList>
    <asp:LinkButton ID="lbShowNew" runat="server" CssClass="btn btn-default" OnClick="btnShowInsert"><i class="fa fa-plus"></i> <asp:Label ID="lblBtnShowNew" runat="server" /></asp:LinkButton>
</div>
<div id="divInsert" runat="server" class="form-inline well well-sm">
    <asp:TextBox ID="txtTableName" runat="server" CssClass="form-control" placeholder="TableName" />
    <asp:TextBox ID="txtFieldName" runat="server" CssClass="form-control" placeholder="FieldName" />
    <asp:TextBox ID="txtvalue" runat="server" CssClass="form-control" placeholder="Value" />
    <asp:LinkButton ID="btnDoInsert" runat="server" CssClass="btn btn-primary" OnClick="btnDoInsert_Click"><i class="fa fa-check"></i></asp:LinkButton>
</div>
<asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
    DataSourceID="ods" DataKeyNames="TableName,FieldName,Value" OnDataBound="grView_DataBound">
    <Columns>
        <asp:CommandField ShowEditButton="true" ButtonType="Link" EditText="&lt;i class=&quot;fa fa-pencil&quot;&gt;&lt;/i&gt;" />
        <asp:BoundField DataField="TableName" HeaderText="TableName" SortExpression="TableName" ReadOnly="true" />
        <asp:BoundField DataField="FieldName" HeaderText="FieldName" SortExpression="FieldName" ReadOnly="true" />
        <asp:BoundField DataField="Value" HeaderText="Value" SortExpression="Value" ReadOnly="true" />
        <asp:BoundField DataField="Label" HeaderText="Label" SortExpression="Label" />
        <asp:BoundField DataField="Ordinal" HeaderText="Ordinal" SortExpression="Ordinal" />
    </Columns>
</asp:GridView>
<asp:Label ID="lblNumRec" runat="server" CssClass="text-muted small" />
<asp:Label ID="lblWarning" runat="server" CssClass="msg-error" />
<asp:ObjectDataSource ID="odsTableName" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ListValuesTableAdapter" SelectMethod="getTableNames" />
<asp:ObjectDataSource ID="ods" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ListValuesTableAdapter" SelectMethod="GetData" UpdateMethod="Update"
    OldValuesParameterFormatString="original_{0}">
    <SelectParameters>
        <asp:ControlParameter Name="TableName" ControlID="ddlTable" PropertyName="SelectedValue" Type="String" ConvertEmptyStringToNull="false" />
        <asp:SessionParameter Name="searchVal" SessionField="valoreCercato" Type="String" ConvertEmptyStringToNull="false" />
    </SelectParameters>
    <UpdateParameters>
        <asp:Parameter Name="Label" Type="String" />
        <asp:Parameter Name="Ordinal" Type="Int32" />
        <asp:Parameter Name="original_TableName" Type="String" />
        <asp:Parameter Name="original_FieldName" Type="String" />
        <asp:Parameter Name="original_Value" Type="String" />
    </UpdateParameters>
</asp:ObjectDataSource>
