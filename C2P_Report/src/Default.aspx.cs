/*
 * Prints a fixed report from a button click and shows how long the print call took.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C2P_Report
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnReport_Click(object sender, EventArgs e)
        {
            DateTime adesso = DateTime.Now;
            // The printer target is the localPrinter configuration setting, read at each click.
            reportPrinter.obj.stampaReport(
                reportRichiesto.ReportOffers,
                4,
                SteamWare.memLayer.ML.confReadString("localPrinter"));

            // Elapsed time covers only the print call, shown in milliseconds with decimals.
            lblOut.Text = string.Format("Impiegati {0} ms", DateTime.Now.Subtract(adesso).TotalMilliseconds);
        }
    }
}
