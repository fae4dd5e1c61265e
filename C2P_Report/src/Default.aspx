<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="C2P_Report._Default" %>
<!DOCTYPE html>
<html lang="en">
<head runat="server">
    <meta charset="utf-8" />
    <title>C2P Report</title>
    <link href="<%: ResolveUrl("~/node_modules/bootstrap/dist/css/bootstrap.min.css") %>" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <div class="container">
            <h2>C2P Report</h2>
            <p>Server print test: the offers of ticket 4 to the local printer.</p>
            <asp:Button ID="btnReport" runat="server" Text="Print" CssClass="btn btn-default" OnClick="btnReport_Click" />
            <p><asp:Label ID="lblOut" runat="server" /></p>
        </div>
    </form>
</body>
</html>
