/*
 * Hooks a row-count selector to the utilities control. Both start at 20 rows on first load, and
 * each new choice updates pageSize through eh_newNum.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace C2P
{
    public partial class Utilities : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                this.mod_righePag.numRowPag = 20;
                this.mod_Utilities.pageSize = this.mod_righePag.numRowPag;
            }
            // Attached again on every request because event handlers are not kept across
            // postbacks.
            this.mod_righePag.eh_newNum += new EventHandler(mod_righePag_eh_newNum);
        }
        private void mod_righePag_eh_newNum(object sender, EventArgs e)
        {
            this.mod_Utilities.pageSize = this.mod_righePag.numRowPag;
        }
    }
}
