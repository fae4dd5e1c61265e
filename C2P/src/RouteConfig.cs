/*
 * Turns on friendly URLs, sending .aspx requests to extensionless ones with temporary redirects,
 * and maps the route Home to Default.aspx.
 */
using System.Web;
using System.Web.Routing;
using Microsoft.AspNet.FriendlyUrls;

namespace C2P {
    public static class RouteConfig {
        public static void RegisterRoutes(RouteCollection routes) {
            var settings = new FriendlyUrlSettings();
            settings.AutoRedirectMode = RedirectMode.Temporary;
            routes.EnableFriendlyUrls(settings);
            routes.MapPageRoute("Home", "Home", "~/Default.aspx");
        }
    }
}
