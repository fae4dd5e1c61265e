/*
 * Shows the admin section only to users with the SuperAdmin right and shows the unauthorized
 * section to everyone else. The enroll-by-key control appears only when the addDeviceByKey query
 * value equals a fixed string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SteamWare;

namespace C2P
{
    public partial class UserAdmin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            checkVisibCtrl();
        }

        private void checkVisibCtrl()
        {
            // Any other addDeviceByKey value, including a missing one, hides the enrollment
            // control.
            mod_enrollByAuthKey1.Visible = Request.QueryString["addDeviceByKey"] == "lvabe";
            divAdmin.Visible = userIsAdmin;
            divUnauth.Visible = !userIsAdmin;
        }

        // userIsAdmin : superAdmin...
        public bool userIsAdmin
        {
            get
            {
                bool answ = false;
                try
                {
                    // If the rights check throws, the user is treated as not an admin.
                    answ = SteamWare.devicesAuthProxy.stObj.userHasRight("SuperAdmin");
                }
                catch
                { }
                return answ;
            }
        }

        public string traduci(string lemma)
        {
            return SteamWare.user_std.UtSn.Traduci(lemma);
        }
    }
}
