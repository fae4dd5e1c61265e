/*
 * Sends quotes of type "S" to the NewProductOffer page, keeping QuoteType, CodQuote and QuoteRev
 * in the query string. Other quote types stay on this page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SteamWare;

namespace C2P
{
    public partial class Quote : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing QuoteType makes ToString throw. The empty catch swallows it and the
                // page loads normally.
                if (Request.QueryString["QuoteType"].ToString() == "S")
                {
                    Response.Redirect(string.Format("NewProductOffer?QuoteType={0}&CodQuote={1}&QuoteRev={2}", Request.QueryString["QuoteType"], Request.QueryString["CodQuote"], Request.QueryString["QuoteRev"]));
                }
            }
            catch
            { }
        }
    }
}
