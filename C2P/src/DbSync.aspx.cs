/*
 * Page that only hosts mod_SyncVoc; its own load handler does nothing.
 */
using SteamWare;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C2P {
    public partial class DbSync : System.Web.UI.Page {
        protected void Page_Load(object sender, EventArgs e) {

        }

    }
}
