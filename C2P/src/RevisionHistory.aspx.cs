/*
 * Lists quote revisions with a checkbox per row and four actions: open, duplicate, simulate and
 * print. The selection count and the keys of the last picked quote live in session through
 * memLayer, so they survive postbacks. Every checkbox handler updates numSel and then calls
 * setBtnVisib, which enables buttons by that count. When exactly one row is checked, setBtnVisib
 * also copies that row's keys into session. Open, duplicate and simulate act on those stored keys.
 * Print queues every checked row under one reserved ticket and redirects to RepOffers.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SteamWare;

namespace C2P
{
    public partial class RevisionHistory : SteamWare.UserPage
    {
        /// <summary>
        /// Raised from grView_SelectedIndexChanged when the pending session command is "load".
        /// </summary>
        public event EventHandler eh_loadReq;
        /// <summary>
        /// abilita visibilità dinamica dei 4 pulsanti
        /// </summary>
        private void setBtnVisib()
        {
            // Zero selections disable all four buttons. One selection enables them all and
            // captures the checked row's keys. More than one leaves only print enabled, because it
            // is the only action that handles several quotes.
            string iniCSS = "btn btn-";

            // abilito se ho x selezioni...
            if (numSel == 0)
            {
                iniCSS = "btn disabled btn-";
                lbOpen.CssClass = iniCSS + "success";
                lbDuplicate.CssClass = iniCSS + "primary";
                lbSimulate.CssClass = iniCSS + "warning";
                lbPrint.CssClass = iniCSS + "info";
            }
            else if (numSel == 1)
            {
                lbOpen.CssClass = iniCSS + "success";
                lbDuplicate.CssClass = iniCSS + "primary";
                lbSimulate.CssClass = iniCSS + "warning";
                lbPrint.CssClass = iniCSS + "info";

                // recupero dati per eversuali operazioni...
                for (int i = 0; i < grView.Rows.Count; i++)
                {
                    // Selecting row i is how the loop reads that row's SelectedDataKey. Setting
                    // SelectedIndex in code does not raise SelectedIndexChanged, and the last row
                    // stays selected afterwards. If no box is actually checked, the stored keys
                    // keep their earlier values.
                    grView.SelectedIndex = i;
                    CheckBox chk = (CheckBox)grView.SelectedRow.FindControl("chkSelect");
                    if (chk.Checked)
                    {
                        // scrivo in string session
                        QuoteType = grView.SelectedDataKey["QuoteType"].ToString();
                        CodQuote = grView.SelectedDataKey["CodQuote"].ToString();
                        QuoteRev = grView.SelectedDataKey["QuoteRev"].ToString();
                    }

                }
            }
            else
            {
                // Print is given the enabled prefix before iniCSS switches to the disabled prefix
                // for the other three buttons.
                lbPrint.CssClass = iniCSS + "info";
                iniCSS = "btn disabled btn-";
                lbOpen.CssClass = iniCSS + "success";
                lbDuplicate.CssClass = iniCSS + "primary";
                lbSimulate.CssClass = iniCSS + "warning";
            }
        }

        /// <summary>
        /// proprietà memorizzata nello stato della pagina per num di offerte selezionate
        /// </summary>
        protected int numSel
        {
            get
            {
                // Stored in session under numOffSel, so the count persists across postbacks. It is
                // shared by every page in the session that uses the same key.
                return memLayer.ML.IntSessionObj("numOffSel");
            }
            set
            {
                memLayer.ML.setSessionVal("numOffSel", value);
            }
        }

        protected string QuoteType
        {
            get
            {
                // The keys of the single selected quote, kept in session for the open, duplicate
                // and simulate buttons.
                return memLayer.ML.StringSessionObj("LastQuoteType");
            }
            set
            {
                memLayer.ML.setSessionVal("LastQuoteType", value);
            }
        }
        protected string CodQuote
        {
            get
            {
                return memLayer.ML.StringSessionObj("LastCodQuote");
            }
            set
            {
                memLayer.ML.setSessionVal("LastCodQuote", value);
            }
        }
        protected string QuoteRev
        {
            get
            {
                return memLayer.ML.StringSessionObj("LastQuoteRev");
            }
            set
            {
                memLayer.ML.setSessionVal("LastQuoteRev", value);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // The count starts at 0 on first load.
                numSel = 0;
            }
            // Runs on every request to restore the button styles and keys from the session count.
            setBtnVisib();
        }

        /// <summary>
        /// Set only when odsQuotes runs its select during the current request. It is a plain field,
        /// so on requests without a select it stays 0.
        /// </summary>
        private int righeTotali;

        protected void odsQuotes_Selected(object sender, ObjectDataSourceStatusEventArgs e)
        {
            // righe trovate dalla select: il totale mostrato sotto la griglia
            righeTotali = ((System.Data.DataTable)e.ReturnValue).Rows.Count;
        }

        /// <summary>
        /// recupera # records...
        /// </summary>
        public string numRecords
        {
            get
            {
                // For example, 20 rows on the current page out of 135 found gives "20 (135)".
                return string.Format("{0} ({1})", grView.Rows.Count, righeTotali);
            }
        }

        /// <summary>
        /// Checking sets numSel to the rows on the current page, so 20 of 135 results count as 20.
        /// Unchecking sets it to 0. Either way every row checkbox is set to match, and the tooltip
        /// switches between the translated select and deselect texts.
        /// </summary>
        protected void btnSelAll_Click(object sender, EventArgs e)
        {
            CheckBox mioChk = (CheckBox)sender;
            // cerco il valore del checkbox
            bool cambioStato = mioChk.Checked;
            // se cambio stato in off ho x selezioni
            if (!cambioStato)
            {
                mioChk.ToolTip = traduci("btnSelAll");
                numSel = 0;
            }
            else
            {
                mioChk.ToolTip = traduci("btnDeselAll");
                // numero di sel = all righe attualmente nella pagina, e non tutto il resultset...
                numSel = grView.Rows.Count;
            }
            // applico cambio stato a tutte le checkbox..
            foreach (GridViewRow myRow in grView.Rows)
            {
                CheckBox chk = (CheckBox)myRow.FindControl("chkSelect");
                chk.Checked = cambioStato;
            }
            setBtnVisib();
        }

        protected void btnSel_Click(object sender, EventArgs e)
        {
            CheckBox mioChk = (CheckBox)sender;
            // cerco il valore del checkbox
            if (mioChk.Checked)
            {
                // Each toggle moves the count by one, keeping numSel equal to the number of
                // checked rows for setBtnVisib.
                numSel++;
            }
            else
            {
                numSel--;
            }
            setBtnVisib();
        }

        protected void lbOpen_Click(object sender, EventArgs e)
        {
            // Uses the keys stored in session by setBtnVisib when exactly one row was checked.
            Response.Redirect(string.Format("Quote?QuoteType={0}&CodQuote={1}&QuoteRev={2}", QuoteType, CodQuote, QuoteRev));
        }


        /// <summary>
        /// QuoteType is passed as both the source type and the target type, along with the current
        /// user. The redirect to the new copy happens only when clone returns a row.
        /// </summary>
        protected void lbDuplicate_Click(object sender, EventArgs e)
        {
            // chiamo clone e recupero codici
            C2P_Data.DS_Quotes.QuoteListDataTable tmpOffer = C2P_Data.DtProxy.man.taQL.clone(QuoteType,
                user_std.UtSn.utente,
                QuoteType,
                Convert.ToInt32(CodQuote),
                Convert.ToInt32(QuoteRev));

            if (tmpOffer.Rows.Count > 0)
            {
                Response.Redirect(string.Format("Quote?QuoteType={0}&CodQuote={1}&QuoteRev={2}", tmpOffer[0].QuoteType, tmpOffer[0].CodQuote, tmpOffer[0].QuoteRev));
            }
        }

        /// <summary>
        /// Clones the selected quote and then runs makeSim on the clone's code and revision, so the
        /// simulation never touches the original.
        /// </summary>
        protected void lbSimulate_Click(object sender, EventArgs e)
        {
            // clone 
            C2P_Data.DS_Quotes.QuoteListDataTable tmpOffer = C2P_Data.DtProxy.man.taQL.clone(QuoteType, user_std.UtSn.utente, QuoteType,
                Convert.ToInt32(CodQuote),
                Convert.ToInt32(QuoteRev));

            if (tmpOffer.Rows.Count > 0)
            {
                // poi simulo...
                tmpOffer = C2P_Data.DtProxy.man.taQL.makeSim(tmpOffer[0].CodQuote, tmpOffer[0].QuoteRev, user_std.UtSn.utente);
                // se trovo qualcosa redirigo alla pagina di editing
                Response.Redirect(string.Format("Quote?QuoteType={0}&CodQuote={1}&QuoteRev={2}", tmpOffer[0].QuoteType, tmpOffer[0].CodQuote, tmpOffer[0].QuoteRev));
            }
        }

        /// <summary>
        /// Reserves one SchedaCosto ticket for the user. If the reservation throws, the error is
        /// logged, the ticket stays 0, and nothing is queued and no redirect happens. After
        /// queuing, the redirect passes the ticket, the session QuoteType, 0 for both code and
        /// revision, and the chosen document type.
        /// </summary>
        protected void lbPrint_Click(object sender, EventArgs e)
        {
            // recupero il gen ticket...
            int myTicket = 0;
            try
            {
                myTicket = C2P_Data.DtProxy.man.taRPT.reserveTicket("SchedaCosto", user_std.UtSn.userNameAD)[0].Ticket;
            }
            catch (Exception exc)
            {
                logger.lg.scriviLog(string.Format("Errore in prenotazione ticket di stampa: {0}", exc), tipoLog.ERROR);
                myTicket = 0;
            }

            // The first queued row is inserted with true and every later row with false.
            bool flag = true;
            // ciclare su checbklist...
            if (myTicket > 0)
            {
                // eseguo solo se ticket generato
                foreach (GridViewRow myRow in grView.Rows)
                {
                    CheckBox chk = (CheckBox)myRow.FindControl("chkSelect");
                    if (chk.Checked)
                    {
                        // intervengo solo se marcato/selezionado...
                        grView.SelectedIndex = myRow.RowIndex;
                        // aggiungo riga in tabella di coda report...
                        C2P_Data.DtProxy.man.taRPT.insertNew(myTicket, "SchedaCosto",
                            string.Format("QuoteType={0}&CodQuote={1}&QuoteRev={2}", grView.SelectedDataKey["QuoteType"],
                            grView.SelectedDataKey["CodQuote"],
                            grView.SelectedDataKey["QuoteRev"]),
                            user_std.UtSn.userNameAD, DateTime.Now, flag);
                        flag = false;
                    }
                }
                // poi forzo redirect a pagina dedicata alla sola stampa...
                Response.Redirect(string.Format("RepOffers?ticket={0}&QuoteType={1}&CodQuote={2}&QuoteRev={3}&TypeDoc={4}", myTicket,
                    QuoteType, 0, 0, ddlTypeDoc.SelectedValue));
            }
        }

        #region hidden
        /// <summary>
        /// Copies the selected row's keys into the last-quote session values. It then reads and
        /// always clears nextObjCommand, so a command is acted on once. "load" also stores the keys
        /// under QuoteType, CodQuote and QuoteRev and raises eh_loadReq if anything subscribed.
        /// "toDetail" redirects to QuoteDet. Any other value only updates the stored keys.
        /// </summary>
        protected void grView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // riprendo dato selezionato
            QuoteType = grView.SelectedDataKey["QuoteType"].ToString();
            CodQuote = grView.SelectedDataKey["CodQuote"].ToString();
            QuoteRev = grView.SelectedDataKey["QuoteRev"].ToString();
            // non uso il session state... posso ciclare sul testo sul campo id
            // devo impostare una var che specifichi QUALE azione scatenare...
            string nextCommand = "";
            if (memLayer.ML.isInSessionObject("nextObjCommand"))
            {
                nextCommand = memLayer.ML.StringSessionObj("nextObjCommand");
                // resetto SEMPRE x evitare problemi...
                memLayer.ML.emptySessionVal("nextObjCommand");
            }
            switch (nextCommand)
            {
                case "load":
                    memLayer.ML.setSessionVal("QuoteType", QuoteType);
                    memLayer.ML.setSessionVal("CodQuote", CodQuote);
                    memLayer.ML.setSessionVal("QuoteRev", QuoteRev);
                    if (eh_loadReq != null)
                    {
                        eh_loadReq(this, new EventArgs());
                    }
                    break;

                case "toDetail":
                    Response.Redirect(string.Format("QuoteDet?QuoteType={0}&CodQuote={1}&QuoteRev={2}",
                        QuoteType, CodQuote, QuoteRev));
                    break;

                default:
                    break;
            }
        }
        #endregion
    }
}
