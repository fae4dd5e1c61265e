/*
 * Renders the standard cost list as a local RDLC report on the first request. It reads a reference
 * date and a language from the query string and fetches vocabulary labels and cost rows. It binds
 * them to the fixed StdCostList report under the dataset names that report expects.
 */
using System;
using System.Data;
using System.Web.UI;
using Microsoft.Reporting.WebForms;
using SteamWare;
using C2P_Data;

namespace C2P_Report
{
    public partial class StdCostList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack) //prima volta... report da manuale
            {
                ReportOffers.ProcessingMode = ProcessingMode.Local;
                LocalReport MyReport = ReportOffers.LocalReport;

                #region preparazione parametri

                string lingua = "EN";

                int dataRif = 0;
                try
                {
                    // Without DataRif the rows are fetched with 0; a non-numeric value throws, is
                    // swallowed, and also leaves 0.
                    if (Request.QueryString["DataRif"] != null)
                    {
                        dataRif = Convert.ToInt32(Request.QueryString["DataRif"]);
                    }
                }
                catch
                {
                }

                #region lingua

                try
                {
                    lingua = Request.QueryString["lingua"];
                }
                catch
                {
                    lingua = "EN";
                }
                // A missing lingua yields null rather than an exception, so this check supplies
                // the EN default.
                if (lingua == "" || lingua == null)
                {
                    lingua = "EN";
                }

                #endregion

                MyReport.ReportPath = ".\\Reports\\StdCostList.rdlc";
                #endregion

                #region caricamento dati

                DataTable dtVoc;
                DataTable dtStdCost;
                dtVoc = selDataVoc.mgr.getVocabolarioByLemma(lingua, "C2P_prtCL");
                // Labels come from the C2P_prtCL lemma group, and cost rows from the date filter
                // parsed above.
                dtStdCost = DtProxy.man.taSCL.getByDate(dataRif);
                
                #endregion

                //preparo datasource
                MyReport.DataSources.Add(new ReportDataSource("dsVocabolario", dtVoc));
                MyReport.DataSources.Add(new ReportDataSource("dsStdCostList", dtStdCost));

            }
        }
    }
}
