/*
 * Builds a link that switches between the desktop and mobile views through the FriendlyUrls
 * switch-view route. It reads the current mode, names the other mode, and builds a route URL that
 * returns to the current page afterwards.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C2P
{
    public partial class ViewSwitcher : System.Web.UI.UserControl
    {
        protected string CurrentView { get; private set; }
        protected string AlternateView { get; private set; }
        protected string SwitchUrl { get; private set; }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Determine the current and alternate view ("Desktop" or "Mobile")
            var isMobileView = Microsoft.AspNet.FriendlyUrls.Resolvers.WebFormsFriendlyUrlResolver.IsMobileView(new HttpContextWrapper(Context));
            CurrentView = isMobileView ? "Mobile" : "Desktop";
            AlternateView = isMobileView ? "Desktop" : "Mobile";

            // Build URL to toggle views
            const string urlKey = "AspNet.FriendlyUrls.SwitchView";
            // If the switch-view route is not registered, the control hides itself and SwitchUrl
            // stays null.
            if (System.Web.Routing.RouteTable.Routes[urlKey] == null)
            {
                // This feature is disabled
                Visible = false;
                return;
            }
            var switchUrl = GetRouteUrl(urlKey, new { view = AlternateView, __FriendlyUrls_SwitchViews = true });
            // Passes the current raw URL, encoded, as ReturnUrl so the switch comes back to the
            // same page.
            switchUrl = switchUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(Request.RawUrl);
            SwitchUrl = switchUrl;
        }
    }
}
