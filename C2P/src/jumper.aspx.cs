/*
 * Code-behind for the jumper page; Page_Load is empty, so the page runs no server logic of its
 * own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using C2P_Data.DS_PackagesTableAdapters;
using C2P_Data;
using SteamWare;
using static SteamWare.DataWrap;


namespace C2P
{
    public partial class jumper : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
