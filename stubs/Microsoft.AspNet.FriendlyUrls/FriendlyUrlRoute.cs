// Stand-in for Microsoft.AspNet.FriendlyUrls (not available here): the route that maps "~/X" to "~/X.aspx".
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.Routing;

namespace Microsoft.AspNet.FriendlyUrls
{
    /// <summary>
    /// Matches app-relative paths "~/X" (one segment, no extension) when "~/X.aspx" exists, and,
    /// when redirects are on, GET requests that really asked for "~/X.aspx".
    /// </summary>
    internal sealed class FriendlyUrlRoute : RouteBase
    {
        private const string PageExtension = ".aspx";

        private readonly RedirectMode redirectMode;

        /// <summary>
        /// Creates the route with the given redirect mode.
        /// </summary>
        public FriendlyUrlRoute(RedirectMode redirectMode)
        {
            this.redirectMode = redirectMode;
        }

        /// <summary>
        /// Returns a page handler for "~/X", a redirect handler for GET "~/X.aspx", otherwise null.
        /// </summary>
        public override RouteData GetRouteData(HttpContextBase httpContext)
        {
            HttpRequestBase request = httpContext.Request;
            string path = request.AppRelativeCurrentExecutionFilePath;
            if (path == null || !path.StartsWith("~/", StringComparison.Ordinal))
            {
                return null;
            }
            string name = path.Substring(2);
            // "~/" stays with the default document; "~/a/b" is not a friendly page URL.
            if (name.Length == 0 || name.IndexOf('/') >= 0)
            {
                return null;
            }
            if (name.IndexOf('.') < 0)
            {
                string pagePath = "~/" + name + PageExtension;
                if (!PageExists(pagePath))
                {
                    return null;
                }
                return new RouteData(this, new PageRouteHandler(pagePath, false));
            }
            if (redirectMode != RedirectMode.Off
                && string.Equals(request.HttpMethod, "GET", StringComparison.OrdinalIgnoreCase)
                && name.EndsWith(PageExtension, StringComparison.OrdinalIgnoreCase))
            {
                string baseName = name.Substring(0, name.Length - PageExtension.Length);
                if (baseName.Length == 0 || baseName.IndexOf('.') >= 0 || !ClientAskedForAspx(request.RawUrl) || !PageExists(path))
                {
                    return null;
                }
                string target = VirtualPathUtility.ToAbsolute("~/" + baseName) + QueryOf(request.RawUrl);
                return new RouteData(this, new RedirectHandler(target, redirectMode == RedirectMode.Permanent));
            }
            return null;
        }

        /// <summary>
        /// This route never generates URLs.
        /// </summary>
        public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values)
        {
            return null;
        }

        /// <summary>
        /// True when the path of the raw URL (not a default-document rewrite or a path-info URL) ends with ".aspx".
        /// </summary>
        private static bool ClientAskedForAspx(string rawUrl)
        {
            if (string.IsNullOrEmpty(rawUrl))
            {
                return false;
            }
            int query = rawUrl.IndexOf('?');
            string rawPath = query >= 0 ? rawUrl.Substring(0, query) : rawUrl;
            return rawPath.EndsWith(PageExtension, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The query part of the raw URL including "?", or an empty string.
        /// </summary>
        private static string QueryOf(string rawUrl)
        {
            int query = rawUrl.IndexOf('?');
            return query >= 0 ? rawUrl.Substring(query) : string.Empty;
        }

        /// <summary>
        /// Whether the application holds the page at the given app-relative virtual path.
        /// </summary>
        private static bool PageExists(string virtualPath)
        {
            try
            {
                VirtualPathProvider provider = HostingEnvironment.VirtualPathProvider;
                if (provider != null)
                {
                    return provider.FileExists(virtualPath);
                }
                string physicalPath = HostingEnvironment.MapPath(virtualPath);
                return physicalPath != null && File.Exists(physicalPath);
            }
            catch (HttpException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Route and HTTP handler that answers with a 301/302 redirect to a fixed URL.
        /// </summary>
        private sealed class RedirectHandler : IRouteHandler, IHttpHandler
        {
            private readonly string target;
            private readonly bool permanent;

            /// <summary>
            /// Creates a handler redirecting to <paramref name="target"/>.
            /// </summary>
            public RedirectHandler(string target, bool permanent)
            {
                this.target = target;
                this.permanent = permanent;
            }

            /// <summary>
            /// A new handler is made per matched request.
            /// </summary>
            public bool IsReusable
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Returns this handler.
            /// </summary>
            public IHttpHandler GetHttpHandler(RequestContext requestContext)
            {
                return this;
            }

            /// <summary>
            /// Sends the redirect.
            /// </summary>
            public void ProcessRequest(HttpContext context)
            {
                if (permanent)
                {
                    context.Response.RedirectPermanent(target, false);
                }
                else
                {
                    context.Response.Redirect(target, false);
                }
            }
        }
    }
}
