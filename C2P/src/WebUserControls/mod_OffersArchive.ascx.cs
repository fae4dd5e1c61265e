/*
 * Drives a searchable archive of quotes: filter controls (period, client, item and material
 * autocompletes, batch-quantity range, state, type and free text) feed a grid, and quick-action
 * buttons act on the rows ticked in it. Most state lives in session rather than view state: the
 * ticked-row count, the keys of the last quote touched, the search text and a pending row command.
 * Each checkbox click updates the count and calls setBtnVisib, which enables or disables the
 * buttons. setBtnVisib also refreshes the session quote keys that the open, delete, duplicate and
 * simulate handlers later read. Row commands work in two steps: lbt_Command stores the command,
 * and grView_SelectedIndexChanged consumes it to load the quote in place or redirect to its detail
 * page.
 */
namespace C2P.WebUserControls
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using C2P_Data;

    public partial class mod_OffersArchive : System.Web.UI.UserControl
    {
        /// <summary>
        /// Builds a web-service path from the configured "serviceUrl" segment; for example, a
        /// method named "X" gives "/{serviceUrl}/WS_data.asmx/X".
        /// </summary>
        public string serviceUrl(string method)
        {
            return $"/{SteamWare.memLayer.ML.confReadString("serviceUrl")}/WS_data.asmx/{method}";
        }

        /// <summary>
        /// Raised by grView_SelectedIndexChanged on a "load" command, after the chosen quote's keys
        /// have been written to session.
        /// </summary>
        public event EventHandler eh_loadReq;

        protected void Page_Load(object sender, EventArgs e)
        {
            // First-load setup only: the grid and result count start hidden until a search is run,
            // and the ticked-row counter is cleared.
            if (!Page.IsPostBack)
            {
                grView.PageSize = pageSize;
                setSliderVal();
                grView.Visible = false;
                numRes.Visible = false;
                numSel = 0;

                // stato default
                SteamWare.intervalloDate tInt = default(SteamWare.intervalloDate);
                // The default period runs from seven days before today up to tomorrow at midnight,
                // so the whole of today is included.
                tInt.fine = DateTime.Now.Date.AddDays(1);
                tInt.inizio = tInt.fine.AddDays(-8);
                mod_selPeriodo1.intervalloAnalisi = tInt;

                // impostazione criteri ricerca
                mod_range1.RangeLabel = traduci("RangeBatch");
                rblQState.SelectedIndex = 0;
                rblTipo.SelectedIndex = 0;
            }
            // setup buttons
            setBtnVisib();

            // Subscribed on every request, postbacks included, because the control instance is
            // rebuilt each time and the handler must be attached before the period control raises
            // its event.
            mod_selPeriodo1.eh_doUpdate += mod_selPeriodo1_eh_doUpdate;

            // binda campi ricerca
            acClient.DataBind();
            acMaterial.DataBind();
            acItem.DataBind();
        }

        /// <summary>
        /// A period change re-reads the range bounds for the new dates and shows the results.
        /// </summary>
        private void mod_selPeriodo1_eh_doUpdate(object sender, EventArgs e)
        {
            setSliderVal();
            showSearch();
        }

        /// <summary>
        /// imposta i valori del range da datore lettura dati
        /// </summary>
        private void setSliderVal()
        {
            // Each date becomes a number of the form yyMMdd followed by four zeros, so later days
            // compare as larger values; the range query takes these numbers.
            long dateLow = Convert.ToInt64(mod_selPeriodo1.intervalloAnalisi.inizio.ToString("yyMMdd0000"));
            long dateHigh = Convert.ToInt64(mod_selPeriodo1.intervalloAnalisi.fine.ToString("yyMMdd0000"));
            var dt = DtProxy.man.taQFQ.getMinMax(dateLow, dateHigh);
            try
            {
                // The query is expected to return two rows, the lowest and highest quantity, in
                // either order, and the comparison puts the smaller one into minVal; a one-row
                // result fails on dt[1] and falls to the catch.
                if (dt.Rows.Count > 0)
                {
                    if (dt[0].BatchQty < dt[1].BatchQty)
                    {
                        mod_range1.minVal = dt[0].BatchQty;
                        mod_range1.maxVal = dt[1].BatchQty;
                    }
                    else
                    {
                        mod_range1.minVal = dt[1].BatchQty;
                        mod_range1.maxVal = dt[0].BatchQty;
                    }
                }
                else
                {
                    // caso no dati avvio
                    mod_range1.minVal = 0;
                    mod_range1.maxVal = 10000;
                }
            }
            catch
            {
                // Any failure in the query or in reading the rows leaves the range at the same 0
                // to 10000 default used when there is no data.
                mod_range1.minVal = 0;
                mod_range1.maxVal = 10000;
            }
        }

        /// <summary>
        /// Sets button styles from the session count of ticked rows: none disables every action,
        /// exactly one enables the single-quote actions, and several allow only printing, and only
        /// when one quote type is filtered.
        /// </summary>
        private void setBtnVisib()
        {
            string basicCSS = "btn btn-";
            // variazione css per abilitazione
            if (numSel == 0)
            {
                basicCSS = "btn disabled btn-";
                lbOpen.CssClass = basicCSS + "success";
                lbDelete.CssClass = basicCSS + "danger";
                lbDuplicate.CssClass = basicCSS + "primary";
                lbSimulate.CssClass = basicCSS + "warning";
                lbPrint.CssClass = basicCSS + "info";
            }
            else if (numSel == 1)
            {
                lbOpen.CssClass = basicCSS + "success";
                lbDuplicate.CssClass = basicCSS + "primary";
                lbSimulate.CssClass = basicCSS + "warning";
                lbPrint.CssClass = basicCSS + "info";
                // calcolo le quote selezionate
                for (int gridRow = 0; gridRow < grView.Rows.Count; gridRow++)
                {
                    grView.SelectedIndex = gridRow;
                    CheckBox selCbx = (CheckBox)grView.SelectedRow.FindControl("chkSelect");
                    if (selCbx.Checked)
                    {
                        QuoteType = grView.SelectedDataKey["QuoteType"].ToString();
                        CodQuote = grView.SelectedDataKey["CodQuote"].ToString();
                        QuoteRev = grView.SelectedDataKey["QuoteRev"].ToString();
                    }

                    // abilito nuova quote SOLO se la riga selezionata != SIM
                    if (selCbx.Checked && QuoteType == "S")
                    {
                        lbSimulate.CssClass = lbSimulate.CssClass + " disabled";
                    }

                    // bottone veloce per canc quota
                    bool canDel = false;
                    try
                    {
                        // Deletion is allowed only when the quote's IdxQState is 0; a lookup that
                        // finds no row or fails to parse the keys leaves canDel false, which
                        // disables delete.
                        canDel = DtProxy.man.taQFQ.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), "N")[0].IdxQState == 0;
                    }
                    catch
                    {
                    }
                    if (canDel)
                    {
                        lbDelete.CssClass = basicCSS + "danger";
                    }
                    else
                    {
                        lbDelete.CssClass = "btn disabled btn-danger";
                    }
                }
            }
            else
            {
                basicCSS = "btn disabled btn-";
                lbOpen.CssClass = basicCSS + "success";
                lbDelete.CssClass = basicCSS + "danger";
                lbDuplicate.CssClass = basicCSS + "primary";
                lbSimulate.CssClass = basicCSS + "warning";

                // abilito se 1 solo tipo selezionato
                if (rblTipo.SelectedValue != "*")
                {
                    // With one type chosen, that type is kept in session so that lbPrint_Click can
                    // pass it in the report redirect.
                    QuoteType = rblTipo.SelectedValue;
                    basicCSS = "btn btn-";
                }
                lbPrint.CssClass = basicCSS + "info";
            }
        }

        /// <summary>
        /// Legge (o imposta) num righe selezionate in grView
        /// </summary>
        protected int numSel
        {

            get
            {
                // Kept in session under "numOffSel" so the count survives postbacks; checkbox
                // handlers change it step by step and other handlers reset it.
                return SteamWare.memLayer.ML.IntSessionObj("numOffSel");
            }
            set
            {
                SteamWare.memLayer.ML.setSessionVal("numOffSel", value);
            }
        }

        public string traduci(object lemma)
        {
            return SteamWare.user_std.UtSn.Traduci(lemma.ToString());
        }

        protected void grView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected row's keys are saved in session whatever the command, so the
            // quick-action buttons use them afterwards.
            QuoteType = grView.SelectedDataKey["QuoteType"].ToString();
            CodQuote = grView.SelectedDataKey["CodQuote"].ToString();
            QuoteRev = grView.SelectedDataKey["QuoteRev"].ToString();
            string currentCmd = "";
            // svuoto nextObjCommand
            if (SteamWare.memLayer.ML.isInSessionObject("nextObjCommand"))
            {
                currentCmd = SteamWare.memLayer.ML.StringSessionObj("nextObjCommand");
                SteamWare.memLayer.ML.emptySessionVal("nextObjCommand");
            }
            switch (currentCmd)
            {
                case "load":
                    // invio dati quotation
                    SteamWare.memLayer.ML.setSessionVal("QuoteType", QuoteType);
                    SteamWare.memLayer.ML.setSessionVal("CodQuote", CodQuote);
                    SteamWare.memLayer.ML.setSessionVal("QuoteRev", QuoteRev);
                    // trigger
                    if (eh_loadReq != null)
                    {
                        eh_loadReq(this, new EventArgs());
                    }
                    break;

                case "toDetail":
                    // Response.Redirect ends the request here by default, so the break is not
                    // reached.
                    Response.Redirect($"QuoteDet?QuoteType={QuoteType}&CodQuote={CodQuote}&QuoteRev={QuoteRev}");
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Runs the count query on each read, using the same filter values as the grid, and returns
        /// the rows on the current page followed by the filtered total in brackets, for example "10
        /// (37)".
        /// </summary>
        public string numRecords
        {
            get
            {
                /// conteggio record filtrati
                int NumData = Convert.ToInt32(DtProxy.man.taQFQ.fullDataCount(acClient.valore,
                    acItem.valore,
                    acMaterial.valore,
                    mod_selPeriodo1.inizio,
                   mod_selPeriodo1.fine,
                   mod_range1.minValSel,
                   mod_range1.maxValSel,
                   rblTipo.SelectedValue,
                   Convert.ToInt32(rblQState.SelectedValue),
                    SteamWare.memLayer.ML.StringSessionObj("searchVal")
                   ));
                return $"{grView.Rows.Count} ({NumData})";
            }
        }

        protected void txtCerca_TextChanged(object sender, EventArgs e)
        {
            doUpdate();
        }

        public void doUpdate()
        {
            grView.DataBind();
        }

        /// <summary>
        /// Clears the grid selection before rebinding so no row stays highlighted.
        /// </summary>
        public void reset()
        {
            grView.SelectedIndex = -1;
            grView.DataBind();
        }

        protected void btnCerca_Click(object sender, EventArgs e)
        {
            doUpdate();
        }

        /// <summary>
        /// Stores the clicked button's CommandArgument (such as "load" or "toDetail") in session;
        /// the grid's SelectedIndexChanged, which runs after this command, picks it up.
        /// </summary>
        protected void lbt_Command(object sender, CommandEventArgs e)
        {
            SteamWare.memLayer.ML.setSessionVal("nextObjCommand", ((LinkButton)sender).CommandArgument);
        }

        #region 'Method'

        protected void lbtSearch_Click(object sender, EventArgs e)
        {
            showSearch();
        }

        private void showSearch()
        {
            grView.Visible = true;
            numRes.Visible = true;
        }

        protected void lbtReset_Click(object sender, EventArgs e)
        {
            // Reset reloads the page through a redirect, so any non-postback state on it is
            // rebuilt, including the default period.
            Response.Redirect("OffersArchive");
        }

        /// <summary>
        /// Ticks or unticks every row on the current page to match the header checkbox; the session
        /// count is set to that page's row count, or 0, and the tooltip switches to the opposite
        /// action.
        /// </summary>
        protected void btnSelAll_Click(object sender, EventArgs e)
        {
            var chkAll = (CheckBox)sender;
            bool status = chkAll.Checked;
            if (!status)
            {
                chkAll.ToolTip = traduci("btnSelAll");
                numSel = 0;
            }
            else
            {
                chkAll.ToolTip = traduci("btnDeselAll");
                numSel = grView.Rows.Count;
            }
            foreach (GridViewRow row in grView.Rows)
            {
                var cbSeld = (CheckBox)row.FindControl("chkSelect");
                cbSeld.Checked = status;
            }
            setBtnVisib();
        }

        /// <summary>
        /// Each checkbox adjusts the session count by one rather than recounting the rows, so the
        /// count depends on every tick and untick going through this handler.
        /// </summary>
        protected void btnSel_Click(object sender, EventArgs e)
        {
            var cbx = (CheckBox)sender;
            if (cbx.Checked)
            {
                numSel += 1;
            }
            else
            {
                numSel -= 1;
            }
            setBtnVisib();
        }

        /// <summary>
        /// Holds the keys of the last quote selected or ticked, in session; they are stored as
        /// strings and converted with Convert.ToInt32 wherever a database call needs them.
        /// </summary>
        protected string QuoteType
        {
            get
            {
                return SteamWare.memLayer.ML.StringSessionObj("LastQuoteType");
            }
            set
            {
                SteamWare.memLayer.ML.setSessionVal("LastQuoteType", value);
            }
        }

        protected string CodQuote
        {
            get
            {
                return SteamWare.memLayer.ML.StringSessionObj("LastCodQuote");
            }
            set
            {
                SteamWare.memLayer.ML.setSessionVal("LastCodQuote", value);
            }
        }

        protected string QuoteRev
        {
            get
            {
                return SteamWare.memLayer.ML.StringSessionObj("LastQuoteRev");
            }
            set
            {
                SteamWare.memLayer.ML.setSessionVal("LastQuoteRev", value);
            }
        }

        #region quick commands

        protected void lbOpen_Click(object sender, EventArgs e)
        {
            Response.Redirect($"Quote?QuoteType={QuoteType}&CodQuote={CodQuote}&QuoteRev={QuoteRev}");
        }

        /// <summary>
        /// Checks the state again before deleting, because the session keys may have changed since
        /// the buttons were styled; a quote that is not in state 0 is left alone.
        /// </summary>
        protected void lbDelete_Click(object sender, EventArgs e)
        {
            // verifica quote ammesso
            bool canDel = false;
            try
            {
                canDel = DtProxy.man.taQFQ.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), "N")[0].IdxQState == 0;
            }
            catch
            {
            }
            if (canDel)
            {
                DtProxy.man.taQFQ.DeleteQuery(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev));
            }
            // The count goes back to zero because the rebinding grid redraws its checkboxes, and
            // setBtnVisib then shows every action as disabled.
            numSel = 0;
            doUpdate();
            setBtnVisib();
        }

        protected void lbDuplicate_Click(object sender, EventArgs e)
        {
            // The copy keeps the source quote's type, is made for the current user, and opens at
            // once; if the clone returns no row, the page stays as it is.
            var dtR = DtProxy.man.taQL.clone(QuoteType, SteamWare.user_std.UtSn.utente, QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev));
            if (dtR.Rows.Count > 0)
            {
                var row = dtR[0];
                Response.Redirect($"Quote?QuoteType={row.QuoteType}&CodQuote={row.CodQuote}&QuoteRev={row.QuoteRev}");
            }
        }

        protected void lbSimulate_Click(object sender, EventArgs e)
        {
            // fix = CLONA come simulaz
            var dtR = DtProxy.man.taQL.clone("S", SteamWare.user_std.UtSn.utente, QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev));
            if (dtR.Rows.Count > 0)
            {
                var row = dtR[0];
                Response.Redirect($"Quote?QuoteType={row.QuoteType}&CodQuote={row.CodQuote}&QuoteRev={row.QuoteRev}");
            }
        }

        protected void lbPrint_Click(object sender, EventArgs e)
        {
            int ticket = 0;
            try
            {
                // A ticket groups all the rows of one print job; if reserving it fails, the error
                // is logged and nothing is printed.
                ticket = DtProxy.man.taRPT.reserveTicket("SchedaCosto", SteamWare.user_std.UtSn.userNameAD)[0].Ticket;
            }
            catch (Exception exc)
            {
                SteamWare.logger.lg.scriviLog(string.Format("Errore in prenotazione ticket di stampa: {0}", exc), SteamWare.tipoLog.ERROR);
                ticket = 0;
            }
            if (ticket > 0)
            {
                // inserisco le righe selezionate
                bool addESB = true;
                foreach (GridViewRow row in grView.Rows)
                {
                    var cbSeld = (CheckBox)row.FindControl("chkSelect");
                    if (cbSeld.Checked)
                    {
                        grView.SelectedIndex = row.RowIndex;
                        DtProxy.man.taRPT.insertNew(ticket, "SchedaCosto", $"QuoteType={grView.SelectedDataKey["QuoteType"]}&CodQuote={grView.SelectedDataKey["CodQuote"]}&QuoteRev={grView.SelectedDataKey["QuoteRev"]}", SteamWare.user_std.UtSn.userNameAD, DateTime.Now, addESB);
                        addESB = false;
                    }
                }
                // The report page receives the ticket together with the session QuoteType, and
                // zeros for the code and revision, since the rows to print are already stored
                // under the ticket.
                Response.Redirect($"RepOffers?ticket={ticket}&QuoteType={QuoteType}&CodQuote=0&QuoteRev=0&TypeDoc={ddlTypeDoc.SelectedValue}");
            }
        }

        #endregion quick commands

        protected void grView_Sorted(object sender, EventArgs e)
        {
        }

        #endregion 'Method'

        /// <summary>
        /// Text that cannot be converted to a number, including an empty box, gives the default of
        /// 10 rows per page.
        /// </summary>
        protected int pageSize
        {
            get
            {
                int numR = 10;
                try
                {
                    numR = Convert.ToInt32(txtPageSize.Text);
                }
                catch
                {
                }
                return numR;
            }
        }

        protected void txtPageSize_TextChanged(object sender, EventArgs e)
        {
            grView.PageSize = pageSize;
        }

        #region ods events

        protected void odsQuotes_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            // Logs the filter values the data source will use, but only when the configured
            // "_logLevel" is above 6.
            if (SteamWare.memLayer.ML.confReadInt("_logLevel") > 6)
            {
                string fullMessage = $"acClient: {acClient.valore}{Environment.NewLine}";
                fullMessage += $"acItem: {acItem.valore}{Environment.NewLine}";
                fullMessage += $"acMaterial: {acMaterial.valore}{Environment.NewLine}";
                fullMessage += $"mod_selPeriodo1 inizio: {mod_selPeriodo1.inizio}{Environment.NewLine}";
                fullMessage += $"mod_selPeriodo1 fine: {mod_selPeriodo1.fine}{Environment.NewLine}";
                fullMessage += $"mod_range1 min: {mod_range1.minValSel}{Environment.NewLine}";
                fullMessage += $"mod_range1 MAX: {mod_range1.maxValSel}{Environment.NewLine}";
                fullMessage += $"rblTipo: {rblTipo.SelectedValue}{Environment.NewLine}";
                fullMessage += $"rblQState: {rblQState.SelectedValue}{Environment.NewLine}";
                SteamWare.logger.lg.scriviLog(fullMessage, SteamWare.tipoLog.debug);
            }
        }

        #endregion ods events

        protected void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Stored trimmed in session, where numRecords reads it as the free-text filter.
            SteamWare.memLayer.ML.setSessionVal("searchVal", txtSearch.Text.Trim());
        }

        protected void rblQState_SelectedIndexChanged(object sender, EventArgs e)
        {
            showSearch();
        }

        protected void rblTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            showSearch();
        }

        /// <summary>
        /// Restyles each option on every render so that only the selected item shows the primary
        /// button style.
        /// </summary>
        protected void rblQState_PreRender(object sender, EventArgs e)
        {
            foreach (ListItem item in rblQState.Items)
            {
                item.Attributes.Remove("class");
                if (item.Selected)
                {
                    item.Attributes.Add("class", "btn btn-primary btn-xs");
                }
                else
                {
                    item.Attributes.Add("class", "btn btn-default btn-xs");
                }
            }
        }

        protected void rblTipo_PreRender(object sender, EventArgs e)
        {
            foreach (ListItem item in rblTipo.Items)
            {
                item.Attributes.Remove("class");
                if (item.Selected)
                {
                    item.Attributes.Add("class", "btn btn-primary btn-xs");
                }
                else
                {
                    item.Attributes.Add("class", "btn btn-default btn-xs");
                }
            }
        }
    }
}
