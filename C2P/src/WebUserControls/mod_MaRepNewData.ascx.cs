/*
 * Works like mod_MaRepActData: frmView renders a single record, and doUpdate lets the containing
 * mod_marginReport force a fresh rebind.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;

namespace C2P.WebUserControls
{
    public partial class mod_MaRepNewData : SteamWare.UserControl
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
