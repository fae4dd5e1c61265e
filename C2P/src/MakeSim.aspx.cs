/*
 * Creates a new quote for the item named in the query string. btnNew checks that the batch
 * quantity and raw material price are positive and that a raw material is chosen. It then inserts
 * a type "Q" quote, turns it into a simulation at revision 0 and redirects to the Quote page with
 * the keys that come back. Validation errors show a translated message in lblAcqOut. Step tracing
 * is logged only when _logLevel is above 5.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SteamWare;
using C2P_Data.DS_QuotesTableAdapters;

namespace C2P
{
    /// <summary>
    /// Finestra di creazione nuova offerta a partire da articolo (CodItem)
    /// </summary>
    public partial class MakeSim : SteamWare.UserPage
    {
        protected string CodItem;
        protected void Page_Load(object sender, EventArgs e)
        {
            // CodItem is read on every request and then used for the label, the preview control
            // and the insert. The label text is HTML-encoded.
            CodItem = Request.QueryString["CodItem"];
            lblCodItem.Text = HttpUtility.HtmlEncode(CodItem);
            mod_imgPreview.CodItem = CodItem;
        }

        /// <summary>
        /// Both values are reset to 0 at the start of every click, so nothing carries over from an
        /// earlier request.
        /// </summary>
        protected int batchQty { get; set; }
        protected decimal RawMatCost { get; set; }

        /// <summary>
        /// evento di creazione della nuova simulazione
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            lblAcqOut.Text = "";

            // azzero i dati per richiesta costo
            batchQty = 0;
            RawMatCost = 0;
            // recupero dati inseriti in form
            try
            {
                // If either parse fails the catch leaves a zero in place. That fails the positive
                // check and shows ERR-CS-EXT-001, even when only the price was bad.
                batchQty = Convert.ToInt32(txtBatchQty.Text);
                RawMatCost = Convert.ToDecimal(txtBase6060.Text);
            }
            catch
            { }

            // controllo dati
            if (batchQty > 0 && RawMatCost > 0)
            {
                // logging
                if (memLayer.ML.confReadInt("_logLevel") > 5)
                {
                    logger.lg.scriviLog("MakeSim: Step 01", tipoLog.Analisi);
                }
                // controllo scelta RawMat e
                if (ddlRawMat.SelectedValue != "")
                {
                    // logging
                    if (memLayer.ML.confReadInt("_logLevel") > 5)
                    {
                        logger.lg.scriviLog("MakeSim: Step 02", tipoLog.Analisi);
                    }
                    // Stays 0 when the insert throws, which skips the redirect and leaves the
                    // error message on screen.
                    long numOffer = 0;
                    try
                    {
                        // chiamo sp di inst...
                        numOffer = C2P_Data.DtProxy.man.taQFQ.insertNew("Q", ddlCodCustomer.SelectedValue, CodItem,
                        "", ddlRawMat.SelectedValue, RawMatCost, 0, batchQty, "EXW", "EXT", user_std.UtSn.utente)[0].CodQuote;
                        // logging
                        if (memLayer.ML.confReadInt("_logLevel") > 5)
                        {
                            logger.lg.scriviLog("MakeSim: Step 03", tipoLog.Analisi);
                        }
                    }
                    catch (Exception exc)
                    {
                        // The exception message is HTML-encoded before being shown, and the full
                        // exception goes to the error log.
                        lblAcqOut.Text = HttpUtility.HtmlEncode(exc.Message);
                        logger.lg.scriviLog(string.Format("MakeSim: errore in creazione offerta: {0}", exc), tipoLog.ERROR);
                    }

                    if (numOffer > 0)
                    {
                        // logging
                        if (memLayer.ML.confReadInt("_logLevel") > 5)
                        {
                            logger.lg.scriviLog("MakeSim: Step 04", tipoLog.Analisi);
                        }
                        // ed eseguo redirect a pagina simulatore
                        var tmpOffer = C2P_Data.DtProxy.man.taQL.makeSim(Convert.ToInt32(numOffer), 0, SteamWare.user_std.UtSn.utente);

                        // Redirects only when makeSim returns a row. Otherwise the page re-renders
                        // with no message.
                        if (tmpOffer.Rows.Count > 0)
                        {
                            // logging
                            if (memLayer.ML.confReadInt("_logLevel") > 5)
                            {
                                logger.lg.scriviLog("MakeSim: Step 05", tipoLog.Analisi);
                            }
                            Response.Redirect(string.Format("Quote?QuoteType={0}&CodQuote={1}&QuoteRev={2}", tmpOffer[0].QuoteType, tmpOffer[0].CodQuote, tmpOffer[0].QuoteRev));
                        }
                    }
                }
                else
                {
                    // A raw material must be selected, since an empty value cannot build a quote.
                    lblAcqOut.Text = traduci("ERR-CS-EXT-002");
                    logger.lg.scriviLog(traduci("ERR-CS-EXT-002"), tipoLog.debug);
                }
            }
            else
            {
                // A quantity or price that is zero, negative or unparseable ends up here.
                lblAcqOut.Text = traduci("ERR-CS-EXT-001");
                logger.lg.scriviLog(traduci("ERR-CS-EXT-001"), tipoLog.debug);
            }
        }

    }
}
