<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="test.aspx.cs" Inherits="C2P.test" %>
<%@ Register Src="~/WebUserControls/mod_SyncVoc.ascx" TagPrefix="uc" TagName="mod_SyncVoc" %>
<%@ Register Src="~/WebUserControls/mod_slider.ascx" TagPrefix="uc" TagName="mod_slider" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>C2P test</title>
    <asp:PlaceHolder ID="PlaceHolder1" runat="server">
        <link href="<%: ResolveUrl("~/node_modules/bootstrap/dist/css/bootstrap.min.css") %>" rel="stylesheet" />
        <link href="<%: ResolveUrl("~/node_modules/jquery-ui/dist/themes/base/jquery-ui.min.css") %>" rel="stylesheet" />
        <script src="<%: ResolveUrl("~/node_modules/jquery/dist/jquery.min.js") %>"></script>
        <script src="<%: ResolveUrl("~/node_modules/jquery-ui/dist/jquery-ui.min.js") %>"></script>
    </asp:PlaceHolder>
    <webopt:BundleReference ID="BundleReference1" runat="server" Path="~/Content/css" />
    <webopt:BundleReference ID="BundleReference2" runat="server" Path="~/Content/themes" />
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <div class="container">
            <uc:mod_SyncVoc ID="mod_SyncVoc1" runat="server" />
            <uc:mod_slider ID="mod_slider1" runat="server" />
        </div>
        <asp:PlaceHolder ID="PlaceHolder2" runat="server" />
    </form>
</body>
</html>
