/*
 * Any request to this page resets the translation vocabulary through DataWrap.DW.resetVocabolario.
 * It then redirects to the page stored in user_std.pagPrecedente, so nothing of its own is ever
 * rendered.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SteamWare;

namespace C2P
{
    public partial class UpdateVoc : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // chiamata a codeBehind che resetti il vocabolario...
            SteamWare.DataWrap.DW.resetVocabolario();
            // redirect a pagina chiamante...
            Response.Redirect(user_std.pagPrecedente);
        }
    }
}
