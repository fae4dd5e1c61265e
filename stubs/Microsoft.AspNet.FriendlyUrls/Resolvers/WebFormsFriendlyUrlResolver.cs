// Stand-in for Microsoft.AspNet.FriendlyUrls (not available here): mobile-view detection used by ViewSwitcher.
using System;
using System.Web;

namespace Microsoft.AspNet.FriendlyUrls.Resolvers
{
    /// <summary>
    /// Helpers for Web Forms friendly URLs.
    /// </summary>
    public class WebFormsFriendlyUrlResolver
    {
        /// <summary>
        /// True when the request comes from a mobile browser (browser capabilities or a "Mobile" user agent).
        /// </summary>
        /// <param name="httpContext">The current context; null gives false.</param>
        public static bool IsMobileView(HttpContextBase httpContext)
        {
            if (httpContext == null || httpContext.Request == null)
            {
                return false;
            }
            HttpRequestBase request = httpContext.Request;
            try
            {
                if (request.Browser != null && request.Browser.IsMobileDevice)
                {
                    return true;
                }
            }
            catch (HttpException)
            {
                // No browser capabilities available: fall back to the user agent.
            }
            string userAgent = request.UserAgent;
            return userAgent != null && userAgent.IndexOf("Mobile", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
