<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_slider.ascx.cs" Inherits="C2P.WebUserControls.mod_slider" %>
<div id="Slider" runat="server" class="c2p-slider"></div>
<asp:TextBox ID="valMinSel" runat="server" CssClass="form-control input-sm" Width="7em" />
<asp:TextBox ID="valMaxSel" runat="server" CssClass="form-control input-sm" Width="7em" />
<asp:TextBox ID="txtMin" runat="server" style="display:none" />
<asp:TextBox ID="txtMax" runat="server" style="display:none" />
<script type="text/javascript">
    // cursore a due valori tra txtMin e txtMax che scrive la scelta in valMinSel / valMaxSel
    Sys.Application.add_load(function () {
        var s = $('#<%= Slider.ClientID %>'), lo = $('#<%= valMinSel.ClientID %>'), hi = $('#<%= valMaxSel.ClientID %>');
        if (!s.length || s.data('ui-slider')) return;
        s.slider({
            range: true, min: parseInt($('#<%= txtMin.ClientID %>').val() || '0', 10), max: parseInt($('#<%= txtMax.ClientID %>').val() || '999', 10),
            values: [parseInt(lo.val() || '0', 10), parseInt(hi.val() || '999', 10)],
            slide: function (e, ui) { lo.val(ui.values[0]); hi.val(ui.values[1]); }
        });
    });
</script>
