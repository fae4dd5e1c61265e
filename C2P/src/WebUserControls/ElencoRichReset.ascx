<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ElencoRichReset.ascx.cs" Inherits="C2P.WebUserControls.mod_elencoRichResetUtenti" %>
<%@ Register TagPrefix="c2p" Namespace="C2P.WebUserControls" Assembly="C2P" %>
<div class="form-inline">
    <asp:LinkButton ID="lnbAddNewUser" runat="server" CssClass="btn btn-default" OnClick="lnbAddNewUser_Click"><i class="fa fa-user-plus"></i> <%: traduci("lnbAddNewUser") %></asp:LinkButton>
    <asp:LinkButton ID="lnkReset" runat="server" CssClass="btn btn-link" OnClick="lnkReset_Click"><%: traduci("lnkReset") %></asp:LinkButton>
</div>
<asp:GridView ID="grView" runat="server" CssClass="table table-condensed table-striped" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
    DataSourceID="ods" DataKeyNames="USER_NAME" OnRowCommand="grView_RowCommand" OnSelectedIndexChanged="grView_SelectedIndexChanged">
    <Columns>
        <asp:TemplateField HeaderText="User">
            <ItemTemplate>
                <c2p:LinkButtonRiga runat="server" CommandName="Select" CommandArgument="Edit" ToolTip="Edit"><i class="fa fa-pencil"></i></c2p:LinkButtonRiga>
                <%# Eval("USER_NAME") %> <small class="text-muted"><%# Eval("Cognome") %> <%# Eval("Nome") %></small>
                <span class="label label-warning" runat="server" visible='<%# toBool(Eval("reqReset")) %>'><%: traduci("ReqReset") %></span>
            </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Devices">
            <ItemTemplate>
                <%# Eval("numDevices") %> / <%# Eval("numAuth") %>
                <c2p:LinkButtonRiga runat="server" CommandName="Select" CommandArgument="+1" CssClass="btn btn-xs btn-default" ToolTip="+1">+1</c2p:LinkButtonRiga>
                <c2p:LinkButtonRiga runat="server" CommandName="Select" CommandArgument="-1" CssClass="btn btn-xs btn-default" ToolTip="-1">-1</c2p:LinkButtonRiga>
            </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="State">
            <ItemTemplate>
                <c2p:LinkButtonRiga runat="server" CommandName="Select" CommandArgument="Disattiva" CssClass="btn btn-xs btn-success" ToolTip="Disattiva" Visible='<%# toBool(Eval("Attivo")) %>'>Active</c2p:LinkButtonRiga>
                <c2p:LinkButtonRiga runat="server" CommandName="Select" CommandArgument="Attiva" CssClass="btn btn-xs btn-danger" ToolTip="Attiva" Visible='<%# !toBool(Eval("Attivo")) %>'>Inactive</c2p:LinkButtonRiga>
            </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Key">
            <ItemTemplate>
                <c2p:LinkButtonRiga runat="server" CommandName="Select" CommandArgument="SendMail" CssClass="btn btn-xs btn-default" ToolTip="SendMail"><i class="fa fa-envelope"></i></c2p:LinkButtonRiga>
                <c2p:LinkButtonRiga runat="server" CommandName="Select" CommandArgument="ResetKeyAndDevices" CssClass="btn btn-xs btn-default" ToolTip="ResetKeyAndDevices"><i class="fa fa-refresh"></i></c2p:LinkButtonRiga>
                <c2p:LinkButtonRiga runat="server" CommandName="Select" CommandArgument="NoReset" CssClass="btn btn-xs btn-warning" ToolTip="NoReset" Visible='<%# toBool(Eval("reqReset")) %>'><i class="fa fa-ban"></i></c2p:LinkButtonRiga>
                <asp:LinkButton runat="server" CommandName="Delete" CssClass="btn btn-xs btn-danger" ToolTip="Delete" Visible='<%# canBeDeleted(Eval("USER_NAME")) %>'><i class="fa fa-trash"></i></asp:LinkButton>
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:ObjectDataSource ID="ods" runat="server" TypeName="SteamWare.UtentiTableAdapter" SelectMethod="GetData" DeleteMethod="DeleteUser" OldValuesParameterFormatString="original_{0}">
    <DeleteParameters><asp:Parameter Name="original_USER_NAME" Type="String" /></DeleteParameters>
</asp:ObjectDataSource>
<div id="divDetail" runat="server" class="row">
    <div class="col-md-6">
        <asp:FormView ID="frmDetail" runat="server" DataSourceID="odsUserDet" DataKeyNames="USER_NAME" RenderOuterTable="false">
            <ItemTemplate>
                <h4><%# Eval("USER_NAME") %></h4>
                <p><%# Eval("Cognome") %> <%# Eval("Nome") %> &middot; <%# Eval("CodGruppo") %> &middot; <%# Eval("lingua") %></p>
                <asp:LinkButton runat="server" CommandName="Edit" CssClass="btn btn-default btn-sm"><i class="fa fa-pencil"></i></asp:LinkButton>
            </ItemTemplate>
            <EditItemTemplate>
                <div class="form-group"><label>E-mail</label><asp:TextBox ID="txtUserName" runat="server" CssClass="form-control" Text='<%# Bind("USER_NAME") %>' /></div>
                <div class="form-group"><label>Surname</label><asp:TextBox ID="txtCognome" runat="server" CssClass="form-control" Text='<%# Bind("Cognome") %>' /></div>
                <div class="form-group"><label>Name</label><asp:TextBox ID="txtNome" runat="server" CssClass="form-control" Text='<%# Bind("Nome") %>' /></div>
                <div class="form-group"><label>Code</label><asp:TextBox ID="txtCode" runat="server" CssClass="form-control" Text='<%# Bind("Code") %>' /></div>
                <div class="form-group"><label>Group</label><asp:TextBox ID="txtCodGruppo" runat="server" CssClass="form-control" Text='<%# Bind("CodGruppo") %>' /></div>
                <div class="form-group"><label>Cost centre</label><asp:TextBox ID="txtCodCDC" runat="server" CssClass="form-control" Text='<%# Bind("CodCDC") %>' /></div>
                <div class="form-group"><label>Language</label><asp:TextBox ID="txtLingua" runat="server" CssClass="form-control" Text='<%# Bind("lingua") %>' /></div>
                <asp:LinkButton runat="server" CommandName="Update" CssClass="btn btn-primary"><i class="fa fa-check"></i> Save</asp:LinkButton>
                <asp:LinkButton runat="server" CommandName="Cancel" CssClass="btn btn-default">Cancel</asp:LinkButton>
            </EditItemTemplate>
        </asp:FormView>
        <asp:ObjectDataSource ID="odsUserDet" runat="server" TypeName="SteamWare.UtentiTableAdapter" SelectMethod="getDetail" UpdateMethod="UpdateUser"
            OldValuesParameterFormatString="original_{0}" OnUpdated="odsUserDet_Updated">
            <SelectParameters><asp:ControlParameter Name="USER_NAME" ControlID="grView" PropertyName="SelectedValue" Type="String" /></SelectParameters>
        </asp:ObjectDataSource>
    </div>
    <div class="col-md-6">
        <h4><%: traduci("Diritti") %> <% if (canAddDiritti) { %><asp:LinkButton ID="lnbAddNew" runat="server" CssClass="btn btn-xs btn-default" OnClick="lnbAddNew_Click"><i class="fa fa-plus"></i></asp:LinkButton><% } %></h4>
        <asp:GridView ID="grViewDiritti" runat="server" CssClass="table table-condensed" AutoGenerateColumns="false" DataSourceID="odsDiritti">
            <Columns>
                <asp:BoundField DataField="CodModulo" HeaderText="Module" />
                <asp:BoundField DataField="CodFunzione" HeaderText="Right" />
            </Columns>
        </asp:GridView>
        <asp:ObjectDataSource ID="odsDiritti" runat="server" TypeName="SteamWare.DirittiTableAdapter" SelectMethod="getByUserModulo">
            <SelectParameters>
                <asp:ControlParameter Name="userName" ControlID="grView" PropertyName="SelectedValue" Type="String" />
                <asp:Parameter Name="codModulo" Type="String" DefaultValue="C2P" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <h4><%: traduci("Devices") %></h4>
        <asp:GridView ID="grViewDevices" runat="server" CssClass="table table-condensed" AutoGenerateColumns="false" DataSourceID="odsDevices">
            <Columns>
                <asp:BoundField DataField="IdxDevice" HeaderText="#" />
                <asp:BoundField DataField="lastIPv4" HeaderText="IP" />
                <asp:BoundField DataField="Description" HeaderText="Browser" />
                <asp:BoundField DataField="dtLast" HeaderText="Last" />
            </Columns>
        </asp:GridView>
        <asp:ObjectDataSource ID="odsDevices" runat="server" TypeName="SteamWare.AnagDevicesTableAdapter" SelectMethod="getByUser">
            <SelectParameters><asp:ControlParameter Name="userName" ControlID="grView" PropertyName="SelectedValue" Type="String" /></SelectParameters>
        </asp:ObjectDataSource>
    </div>
</div>
