// Stand-in for Microsoft.AspNet.FriendlyUrls (not available here): the redirect mode used for requests to "X.aspx".
namespace Microsoft.AspNet.FriendlyUrls
{
    /// <summary>
    /// How a GET request for "X.aspx" is sent to its extensionless URL "X".
    /// </summary>
    public enum RedirectMode
    {
        /// <summary>No redirect; "X.aspx" is served as is.</summary>
        Off,

        /// <summary>302 Found redirect.</summary>
        Temporary,

        /// <summary>301 Moved Permanently redirect.</summary>
        Permanent
    }
}
