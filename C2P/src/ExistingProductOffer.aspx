<%@ Page Title="ExistingProductOffer" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="ExistingProductOffer.aspx.cs" Inherits="C2P.ExistingProductOffer" %>
<%@ Register Src="~/WebUserControls/mod_autocomplete.ascx" TagPrefix="uc" TagName="mod_autocomplete" %>
<%@ Register Src="~/WebUserControls/mod_imgPreview.ascx" TagPrefix="uc" TagName="mod_imgPreview" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <div class="row">
        <div class="col-md-6">
            <asp:UpdatePanel ID="upSelettore" runat="server">
                <ContentTemplate>
                    <uc:mod_autocomplete ID="acArticolo" runat="server" ServicePath='<%# serviceUrl("Items") %>' placeholder="Article" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div class="col-md-6">
            <asp:UpdatePanel ID="upItems" runat="server">
                <ContentTemplate>
                    <uc:mod_imgPreview ID="mod_imgPreview" runat="server" />
                    <asp:Repeater ID="repView" runat="server" DataSourceID="ods">
                        <HeaderTemplate><table class="table table-condensed"><tr><th>Alloy</th><th></th></tr></HeaderTemplate>
                        <ItemTemplate>
                            <tr>
                                <td><%# Eval("RawMat") %> <small class="text-muted"><%# Eval("RawMatDescr") %></small></td>
                                <td><asp:HyperLink runat="server" CssClass="btn btn-default btn-sm" NavigateUrl='<%# getUrl(Eval("isNew"), Eval("RawMat")) %>'
                                    Text='<%# Convert.ToBoolean(Eval("isNew")) ? "New simulation" : "New quote" %>' /></td>
                            </tr>
                        </ItemTemplate>
                        <FooterTemplate></table></FooterTemplate>
                    </asp:Repeater>
                    <asp:ObjectDataSource ID="ods" runat="server" TypeName="C2P_Data.DS_QuotesTableAdapters.QuoteFull_QTableAdapter" SelectMethod="getVariants">
                        <SelectParameters>
                            <asp:ControlParameter Name="CodItem" ControlID="acArticolo" PropertyName="valore" Type="String" />
                        </SelectParameters>
                    </asp:ObjectDataSource>
                </ContentTemplate>
                <Triggers><asp:AsyncPostBackTrigger ControlID="acArticolo" /></Triggers>
            </asp:UpdatePanel>
        </div>
    </div>
</asp:Content>
