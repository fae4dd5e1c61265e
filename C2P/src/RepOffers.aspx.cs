/*
 * On first load, points the repView iframe at ReportViewer.aspx under the configured reportsUrl.
 * The query string carries the print ticket, the quote keys and the document type from this page's
 * query string, plus the user's language and an authorization level taken from the user's rights.
 * RevisionHistory redirects here after queuing the rows to print.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SteamWare;

namespace C2P
{
    public partial class RepOffers : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // se è il primo caricamento carico path iframe del report.
            if (!this.Page.IsPostBack)
            {
                // cerco il livello di autorizzazione che voglio mi venga impostato sulla reportviewer.aspx...
                string liv = "1";
                // se è un SuperAdmin
                if (devicesAuthProxy.stObj.userHasRight("SuperAdmin") || devicesAuthProxy.stObj.userHasRight("Admin"))
                {
                    // SuperAdmin or Admin gives 3, SuperUser gives 2, and every other user keeps
                    // 1. The checks run in that order, so an admin who is also a super user gets
                    // 3.
                    liv = "3"; // vede i costi
                }
                // se superUser
                else if (devicesAuthProxy.stObj.userHasRight("SuperUser"))
                {
                    liv = "2"; // passo 2... sia p del GetCost che Offer
                }

                // Each value taken from the request or the session is URL-encoded. liv is always
                // one of the three fixed digits and is inserted as is.
                repView.Src = string.Format("{0}/ReportViewer.aspx?ticket={1}&lingua={2}&QuoteType={3}&CodQuote={4}&QuoteRev={5}&TypeDoc={6}&livAuth={7}",
                    memLayer.ML.confReadString("reportsUrl"),
                    HttpUtility.UrlEncode(Request.QueryString["ticket"]),
                    HttpUtility.UrlEncode(user_std.UtSn.lingua),
                    HttpUtility.UrlEncode(Request.QueryString["QuoteType"]),
                    HttpUtility.UrlEncode(Request.QueryString["CodQuote"]),
                    HttpUtility.UrlEncode(Request.QueryString["QuoteRev"]),
                    HttpUtility.UrlEncode(Request.QueryString["TypeDoc"]),
                    liv);
            }
        }
    }
}
