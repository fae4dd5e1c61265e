/*
 * Lists quotes in a GridView. A row's link button first stores its CommandArgument as a pending
 * command under "nextObjCommand". The selection that follows consumes that command: "load" stores
 * the quote key in session and raises eh_loadReq for the host, and "toDetail" redirects to the
 * detail page. Searching and doUpdate rebind the grid, and reset also clears the selection.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.AspNet.Web.Optimization.WebForms;
using SteamWare;
using static SteamWare.memLayer;
using C2P_Data;

namespace C2P.WebUserControls
{
    public partial class mod_QuoteList : System.Web.UI.UserControl
    {

        protected BundleReference BundleReference1; protected GridView grView; protected ObjectDataSource odsQuotes;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void grView_SelectedIndexChanged(object sender, EventArgs e)
        {
            string qt = grView.SelectedDataKey["QuoteType"].ToString();
            long cq = Convert.ToInt64(grView.SelectedDataKey["CodQuote"]);
            // Convert.ToInt16 throws for revisions above 32767.
            int qr = Convert.ToInt16(grView.SelectedDataKey["QuoteRev"]);
            // recupero il comando richiesto e lo consumo
            string nextCmd = "";
            // The command is removed once it is read, so a later selection without a button press
            // does nothing.
            if (ML.isInSessionObject("nextObjCommand"))
            {
                nextCmd = ML.StringSessionObj("nextObjCommand");
                ML.emptySessionVal("nextObjCommand");
            }
            switch (nextCmd)
            {
                case "load":
                    // attivo session values
                    ML.setSessionVal("QuoteType", qt);
                    ML.setSessionVal("CodQuote", cq);
                    ML.setSessionVal("QuoteRev", qr);
                    if (eh_loadReq != null) {
                        eh_loadReq(this, new EventArgs());
                    }
                    break;
                case "toDetail":
                    // The key goes to the detail page in the query string, which is where
                    // mod_QuoteDet reads it.
                    Response.Redirect(string.Format("QuoteDet?QuoteType={0}&CodQuote={1}&QuoteRev={2}", qt,cq,qr));
                    break;
                default:
                    break;
            }
        }

        protected void txtCerca_TextChanged(object sender, EventArgs e)
        {
            doUpdate();
        }

        public void doUpdate()
        {
            // forzo aggiornamento dataSource...
            grView.DataBind();
        }

        public void reset()
        {
            // -1 clears the selection, so choosing the same row again raises SelectedIndexChanged.
            grView.SelectedIndex = -1;
            grView.DataBind();
        }

        public event EventHandler eh_loadReq;

        protected void btnCerca_Click(object sender, EventArgs e)
        {
            doUpdate();
        }


        /// <summary>
        /// Relies on this handler running before grView_SelectedIndexChanged on the same click, so
        /// that the command is waiting when the selection is handled.
        /// </summary>
        protected void lbt_Command(object sender, CommandEventArgs e)
        {
            // carico il prossimo comando (evento!)
            ML.setSessionVal("nextObjCommand", ((LinkButton)sender).CommandArgument);
        }
    }
}
