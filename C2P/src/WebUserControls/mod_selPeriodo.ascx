<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_selPeriodo.ascx.cs" Inherits="C2P.WebUserControls.mod_selPeriodo" %>
<div class="form-inline">
    <asp:DropDownList ID="ddlSelPeriodo" runat="server" CssClass="form-control" DataSourceID="ods_ddlSelPeriodo" DataTextField="Label" DataValueField="Value"
        AutoPostBack="true" OnSelectedIndexChanged="ddlSelPeriodo_SelectedIndexChanged" />
    <asp:Label ID="lblPeriodo" runat="server"><%: traduci("Periodo") %></asp:Label>
    <asp:TextBox ID="txtInizio" runat="server" CssClass="form-control" AutoPostBack="true" OnTextChanged="txtInizio_TextChanged" />
    <asp:TextBox ID="txtFine" runat="server" CssClass="form-control" AutoPostBack="true" OnTextChanged="txtFine_TextChanged" />
    <asp:Button ID="btnUpdate" runat="server" CssClass="btn btn-default" Text="OK" Visible="false" OnClick="btnUpdate_Click" />
</div>
<asp:ObjectDataSource ID="ods_ddlSelPeriodo" runat="server" TypeName="C2P_Data.c2pDataSetTableAdapters.ListValuesTableAdapter" SelectMethod="getList">
    <SelectParameters><asp:Parameter Name="TableName" DefaultValue="Archive" /><asp:Parameter Name="FieldName" DefaultValue="Period" /></SelectParameters>
</asp:ObjectDataSource>
