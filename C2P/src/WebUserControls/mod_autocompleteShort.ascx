<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_autocompleteShort.ascx.cs" Inherits="C2P.WebUserControls.mod_autocompleteShort" %>
<asp:Panel ID="pnlAC" runat="server" CssClass="autocomplete-short">
<div class="form-group">
    <asp:Label ID="lblField" runat="server" CssClass="control-label" />
    <div class="input-group">
        <asp:TextBox ID="txtSel" runat="server" CssClass="form-control" AutoPostBack="true" OnTextChanged="txtSel_TextChanged" />
        <span class="input-group-btn">
            <asp:LinkButton ID="btnSearch" runat="server" CssClass="btn btn-default" OnClick="btnSearch_Click"><i class="fa fa-search"></i></asp:LinkButton>
            <asp:LinkButton ID="lnkReset" runat="server" CssClass="btn btn-default" OnClick="lnkReset_Click"><i class="fa fa-times"></i></asp:LinkButton>
        </span>
    </div>
    <asp:TextBox ID="hiddenFieldID" runat="server" CssClass="form-control input-sm" ReadOnly="false" OnTextChanged="hiddenFieldID_TextChanged" />
    <asp:TextBox ID="txtMinCharAutoCom" runat="server" Text="1" style="display:none" />
    <asp:TextBox ID="txtServiceUrl" runat="server" style="display:none" />
</div>
</asp:Panel>
<script type="text/javascript">
    // autocomplete: il servizio (JSON POST) risponde "label#value"; la scelta riempie la chiave e fa postback
    Sys.Application.add_load(function () {
        var txt = $('#<%= txtSel.ClientID %>'), key = $('#<%= hiddenFieldID.ClientID %>');
        if (!txt.length || txt.data('ui-autocomplete')) return;
        txt.autocomplete({
            minLength: parseInt($('#<%= txtMinCharAutoCom.ClientID %>').val() || '1', 10),
            source: function (req, resp) {
                $.ajax({
                    type: 'POST', url: $('#<%= txtServiceUrl.ClientID %>').val(), contentType: 'application/json; charset=utf-8', dataType: 'json',
                    data: JSON.stringify({ prefixText: req.term }),
                    success: function (data) { resp($.map(data.d, function (r) { var p = r.split('#'); return { label: p[0], value: p[1] }; })); }
                });
            },
            select: function (e, ui) {
                if (ui.item.value === '') return false;
                txt.val(ui.item.label);
                key.val(ui.item.value);
                __doPostBack('<%= hiddenFieldID.UniqueID %>', '');
                return false;
            }
        });
    });
</script>
