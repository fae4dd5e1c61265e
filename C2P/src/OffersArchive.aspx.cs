/*
 * Code-behind for the offers archive page, with an empty Page_Load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SteamWare;

namespace C2P
{
    public partial class OffersArchive : SteamWare.UserPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
