// Stand-in for Microsoft.AspNet.FriendlyUrls (not available here): registers the extensionless-URL route.
using System;
using System.Web.Routing;

namespace Microsoft.AspNet.FriendlyUrls
{
    /// <summary>
    /// Extension methods that turn on friendly (extensionless) URLs for Web Forms pages.
    /// </summary>
    public static class FriendlyUrlsRouteCollectionExtensions
    {
        /// <summary>
        /// Serves "~/X" with the page "~/X.aspx" and, unless redirects are off, redirects GET "X.aspx" to "X".
        /// </summary>
        /// <param name="routes">The application's route table.</param>
        /// <param name="settings">Options; null means the defaults.</param>
        public static void EnableFriendlyUrls(this RouteCollection routes, FriendlyUrlSettings settings)
        {
            if (routes == null)
            {
                throw new ArgumentNullException(nameof(routes));
            }
            RedirectMode mode = settings == null ? RedirectMode.Off : settings.AutoRedirectMode;
            if (mode != RedirectMode.Off)
            {
                // Without this the route table skips requests for files that exist, such as "X.aspx".
                routes.RouteExistingFiles = true;
            }
            routes.Add(new FriendlyUrlRoute(mode));
        }
    }
}
