/*
 * Shows the standard cost list report for the date chosen in ddlData. fixReport runs on every load
 * and on every change of the dropdown. With a date selected it points repView at the reports
 * server's StdCostList.aspx, passing the date as DataRif and the user's language, and shows it.
 * With no date it hides the frame and shows the explanatory section.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace C2P
{
    public partial class StdCostList : SteamWare.UserPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            fixReport();
        }

        private void fixReport()
        {

            // An empty selected value means no reference date has been chosen yet, so the empty
            // state is shown.
            if (ddlData.SelectedValue != "")
            {
                // show-hide section: visualization vs empty-state...
                repView.Src = string.Format("{0}/StdCostList.aspx?DataRif={1}&lingua={2}",
                    SteamWare.memLayer.ML.confReadString("reportsUrl"),
                    ddlData.SelectedValue,
                    SteamWare.user_std.UtSn.lingua);
                repView.Visible = true;
                divStepExpl.Visible = false;
            }
            else
            {
                // show-hide section: visualization vs empty-state...
                repView.Visible = false;
                divStepExpl.Visible = true;
            }
        }

        protected void ddlData_SelectedIndexChanged(object sender, EventArgs e)
        {
            fixReport();
        }
    }
}
