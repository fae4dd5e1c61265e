// Stand-in for Microsoft.AspNet.FriendlyUrls (not available here): the settings passed to EnableFriendlyUrls.
namespace Microsoft.AspNet.FriendlyUrls
{
    /// <summary>
    /// Options for <see cref="FriendlyUrlsRouteCollectionExtensions.EnableFriendlyUrls"/>.
    /// </summary>
    public class FriendlyUrlSettings
    {
        /// <summary>
        /// Whether GET requests for "X.aspx" are redirected to "X". Default: <see cref="RedirectMode.Off"/>.
        /// </summary>
        public RedirectMode AutoRedirectMode { get; set; }
    }
}
