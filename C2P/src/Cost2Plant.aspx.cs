/*
 * Shows the mod_Cost2Plant grid and keeps its page size in step with the rows-per-page number
 * chosen in mod_righePag.
 */
using SteamWare;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C2P
{
    public partial class Cost2Plant : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                mod_righePag.numRowPag = 20;
                mod_Cost2Plant.pageSize = mod_righePag.numRowPag;
            }
            // Attached on every request, postbacks included, since handlers do not survive between
            // requests.
            this.mod_righePag.eh_newNum += mod_righePag_eh_newNum;
        }

        private void mod_righePag_eh_newNum(object sender, EventArgs e)
        {
            this.mod_Cost2Plant.pageSize = this.mod_righePag.numRowPag;
        }
    }
}
