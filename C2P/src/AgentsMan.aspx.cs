/*
 * Shows the mod_AgentsMan grid and keeps its page size equal to the rows-per-page value chosen in
 * mod_righePag.
 */
using SteamWare;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C2P
{
    public partial class AgentsMan : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                mod_righePag.numRowPag = 20;
                mod_AgentsMan.pageSize = mod_righePag.numRowPag;
            }
            // Attached on every request, postbacks included, because event handlers are not kept
            // between requests.
            this.mod_righePag.eh_newNum += mod_righePag_eh_newNum;
        }

        private void mod_righePag_eh_newNum(object sender, EventArgs e)
        {
            this.mod_AgentsMan.pageSize = this.mod_righePag.numRowPag;
        }
    }
}
