/*
 * Code-behind for a control that shows one record in frmView; doUpdate lets a containing control
 * such as mod_marginReport refresh it by rebinding.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;
using C2P_Data;

namespace C2P.WebUserControls
{
    public partial class mod_MaRepActData : SteamWare.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public void doUpdate()
        {
            frmView.DataBind();
        }
    }
}
