/*
 * On every page load, tries to enroll the current device from UserAuthkey and USER_NAME in the
 * request, which are the parameters mod_enrollByAuthKey puts in its redirect. The client address,
 * its reverse DNS name and the user agent go to devicesAuthProxy.enrollDevice. The browser is then
 * redirected to Default or to UserAdmin.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;
using C2P;

namespace C2P.WebUserControls
{
    public partial class mod_enrollByJumperAuthKey : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            tryAutoEnroll();
        }
        /// <summary>
        /// Redirects only when both parameters are present. Otherwise it returns without effect and
        /// the page renders normally.
        /// </summary>
        public void tryAutoEnroll()
        {
            String UserAuthkey = "";
            String USER_NAME = "";
            String UserAgent = "";
            Boolean isOk = false;
            String reverseHostAddress = "";
            String UserHostAddress = "";

            // leggo parametri da url esterno
            try
            {
                UserAuthkey = Request["UserAuthkey"];
                USER_NAME = Request["USER_NAME"];
                UserAgent = Request.UserAgent;
            }
            catch { }

            if (USER_NAME != "" && UserAuthkey != "")
            {
                // caso 1 - mando a test utenze già autorizzate
                UserHostAddress = Request.UserHostAddress;
                reverseHostAddress = dnsUtils.ReverseLookup(UserHostAddress);
                // The key is first decoded and tried. The raw key is tried as a second attempt
                // only when the enablePlain setting is true and the first attempt failed.
                String testApk = SteamWare.devicesAuthProxy.decodeKey(UserAuthkey);
                isOk = SteamWare.devicesAuthProxy.stObj.enrollDevice(testApk, UserHostAddress, reverseHostAddress, UserAgent, USER_NAME);
                if (memLayer.ML.confReadBool("enablePlain") && (!isOk))
                {
                    // caso 2 - mando a test utenze già autorizzate (key non criptata)
                    isOk = SteamWare.devicesAuthProxy.stObj.enrollDevice(UserAuthkey, UserHostAddress, reverseHostAddress, UserAgent, USER_NAME);
                }

                // Response.Redirect(string) ends the current response, so nothing after it runs.
                if (isOk)
                {
                    // test riuscito - redirect
                    Response.Redirect("Default");
                }
                else
                {
                    // test non riuscito - redirect verso area TM x reg. Email & key
                    Response.Redirect("UserAdmin");
                }
            }
        }
    }
}
