<%@ Application Language="C#" %>
<%@ Import Namespace="System.Web.Routing" %>
<script runat="server">
    // avvio applicazione: url senza estensione (FriendlyUrls)
    void Application_Start(object sender, EventArgs e)
    {
        C2P.RouteConfig.RegisterRoutes(RouteTable.Routes);
    }
</script>
