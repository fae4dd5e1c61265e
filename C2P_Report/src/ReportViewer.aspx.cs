/*
 * Renders an offer or order document as a local RDLC report, driven by the query string on the
 * first request. Page_Load reads the quote identifiers and language, picks the report file, and
 * fetches vocabulary and quote data. It binds that data as named data sources and finally sets the
 * Authoriz parameter. That parameter is capped by livelloUtente, which resolves the caller's
 * rights from the device cookie, while percorsoReportOfferte turns the quote type into a report
 * file name.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using Microsoft.Reporting.WebForms;
using C2P_Data;
using SteamWare;

namespace C2P_Report
{
    public partial class ReportViewer : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request; postbacks raised by the viewer's own controls
            // skip it.
            if (!Page.IsPostBack) //prima volta... report da manuale
            {

                ReportOffers.ProcessingMode = ProcessingMode.Local;
                LocalReport MyReport = ReportOffers.LocalReport;
                // Lets the report show images referenced by external URL.
                MyReport.EnableExternalImages = true;
                
                #region preparazione parametri
                string lingua = "EN";
                int ticket = 0;
                string QType = "";
                int CodQuote = 0;
                int QuoteRev = 0;
                string paramS = "";
                
                try
                {
                    // A missing value gives 0; a non-numeric one throws, is swallowed, and also
                    // leaves 0.
                    ticket = Convert.ToInt32(Request.QueryString["ticket"]);
                }
                catch { }
                try
                {
                    QType = Request.QueryString["QuoteType"];
                }
                catch { }
                try
                {
                    // Both values are parsed in one block. If CodQuote is not numeric, QuoteRev is
                    // skipped and stays 0; if only QuoteRev fails, CodQuote keeps its value.
                    CodQuote = Convert.ToInt32(Request.QueryString["CodQuote"]);
                    QuoteRev = Convert.ToInt32(Request.QueryString["QuoteRev"]);
                }
                catch { }
                try
                {
                    // Example: QuoteType=A, CodQuote=12, QuoteRev=3 gives
                    // "QuoteType=A&CodQuote=12&QuoteRev=3"; a missing QuoteType becomes an empty
                    // value.
                    paramS = string.Format("QuoteType={0}&CodQuote={1}&QuoteRev={2}", QType, CodQuote, QuoteRev);
                }
                catch { }
                #region lingua
                try
                {
                    lingua = Request.QueryString["lingua"];
                }
                catch
                {
                    lingua = "EN";
                }
                // A missing lingua comes back as null rather than throwing, so this check is what
                // falls back to EN.
                if (lingua == "" || lingua == null)
                {
                    lingua = "EN";
                }
                #endregion
                #region tipo di stampa
                //modalità stampa report di offerta o ordine
                string tipoStampa = "";
                try
                {
                    tipoStampa = Request.QueryString["TypeDoc"];
                }
                catch
                {
                    lingua = "ReportOff";
                }


                // Any TypeDoc other than OffertDOC, including none, uses the per-quote-type offer
                // report.
                if (tipoStampa == "ReportOff")
                {
                    MyReport.ReportPath = percorsoReportOfferte(QType);
                }
                else if (tipoStampa == "OffertDOC")
                {
                    MyReport.ReportPath = string.Format(".\\Reports\\OffertDOC.rdlc");

                }
                else //di default propongo report di offerta
                {
                    MyReport.ReportPath = percorsoReportOfferte(QType);
                }

                #endregion

                #endregion
                #region caricamento dati
                DataTable dtVoc;
                DataTable dtVocQSt;
                DataTable dtMainData;
                dtVoc = selDataVoc.mgr.getVocabolarioByLemma(lingua, "C2P_prt1");
                dtVocQSt = selDataVoc.mgr.getVocabolarioByLemma(lingua, "ST");
                // Quote rows are filtered by the ticket value and the assembled parameter string.
                dtMainData = DtProxy.man.taPQuot.GetData(ticket, paramS);


                #endregion

                //preparo datasource
                MyReport.DataSources.Add(new ReportDataSource("dsVocabolario", dtVoc));
                // Each name must match a dataset declared in the chosen RDLC file, or rendering
                // fails.
                MyReport.DataSources.Add(new ReportDataSource("dsQuoteFull_Q_Data", dtMainData));
                MyReport.DataSources.Add(new ReportDataSource("dsVocabolarioQState", dtVocQSt));

                #region preparazione/settaggio parametri

                #region param Authorized
                string par1 = "1";
                try
                {
                    par1 = Request.QueryString["livAuth"] ?? par1;
                }
                catch
                {
                }
                // il livello richiesto vale al più quello dei diritti dell'utente del dispositivo
                int livMax = livelloUtente();
                int livRichiesto;
                // The request can only lower the level. With a user level of 2, livAuth=3 becomes
                // "2" and livAuth=1 stays "1"; a non-numeric value takes the user's level.
                if (!int.TryParse(par1, out livRichiesto) || livRichiesto > livMax)
                {
                    par1 = livMax.ToString();
                }
                #endregion
                ReportParameter rptPar1 = new ReportParameter("Authoriz", par1);
                // The chosen report must declare an Authoriz parameter; it is the only one set
                // here.
                MyReport.SetParameters(new ReportParameter[] { rptPar1 });

                #endregion
            }
        }

        /// <summary>
        /// livello di autorizzazione dell'utente del dispositivo (cookie), come lo calcola RepOffers
        /// del sito C2P: 3 vede i costi (SuperAdmin, Admin), 2 SuperUser, 1 gli altri
        /// </summary>
        private int livelloUtente()
        {
            string utente = "";
            // With no cookie, or no device matching its value, the user name stays empty.
            HttpCookie cookie = Request.Cookies[devicesAuthProxy.AuthCookieName];
            if (cookie != null)
            {
                var dispositivi = devicesAuthProxy.stObj.taAnagDev.getByDeviceSecret(cookie.Value);
                utente = dispositivi.Count > 0 ? dispositivi[0].USER_NAME : "";
            }
            // Called before the right checks, even when the user name is empty.
            devicesAuthProxy.stObj.startUpUtente(utente);
            if (devicesAuthProxy.stObj.userHasRight("SuperAdmin") || devicesAuthProxy.stObj.userHasRight("Admin"))
            {
                return 3;
            }
            return devicesAuthProxy.stObj.userHasRight("SuperUser") ? 2 : 1;
        }

        /// <summary>
        /// Builds the offer report path from the quote type. Null or a type with characters not
        /// allowed in file names becomes empty. So "A" maps to .\Reports\ReportOffers_A.rdlc, and
        /// "x/y" or null maps to .\Reports\ReportOffers_.rdlc.
        /// </summary>
        private static string percorsoReportOfferte(string quoteType)
        {
            string nome = quoteType ?? "";
            if (nome.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                nome = "";
            }
            return string.Format(".\\Reports\\ReportOffers_{0}.rdlc", nome);
        }
    }
}
