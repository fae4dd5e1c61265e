/*
 * Hosts a quote's detail page. It reads the quote key from the query string into labels, shows one
 * child panel at a time and drives the workflow from state 0 through 3. Each child's eh_update and
 * every workflow button run updateBaseData, which reloads the state, rebinds the children and
 * recomputes which state panel is shown. Per-instance values such as the last panel request, the
 * edit flag and the state index are kept under keys suffixed with uid, so two instances on one
 * page do not collide. Workflow buttons write the new state, send the notice mail and refresh.
 */
using C2P_Data;
using Microsoft.AspNet.Web.Optimization.WebForms;
using SteamWare;
using static SteamWare.devicesAuthProxy;
using static SteamWare.gestEmail;
using static SteamWare.logger;
using static SteamWare.memLayer;
using static SteamWare.user_std;
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

namespace C2P.WebUserControls
{
    public partial class mod_QuoteDet : SteamWare.UserControl
    {

        protected BundleReference BundleReference1; protected LinkButton Return; protected Label lblStatus; protected Label lblIdxQState; protected Label lblOffRes; protected HyperLink hlGetPdf; protected Image btnGetPdf; protected HyperLink hlRevHist; protected Label lblQuoteType; protected Label lblCodQuote; protected Label lblQuoteRev; protected LinkButton lbHeader; protected LinkButton lbExtrPar; protected LinkButton lbPackPar; protected LinkButton lbCosts; protected mod_Q_Costs mod_Q_Costs1; protected mod_Q_ExtrPar mod_Q_ExtrPar1; protected mod_Q_Header mod_Q_Header1; protected mod_Q_PackPar mod_Q_PackPar1; protected mod_imgPreview mod_imgPreview; protected LinkButton lbQuotation; protected mod_Q_Quot mod_Q_Quot1; protected System.Web.UI.HtmlControls.HtmlGenericControl divStato0; protected LinkButton lbCreateOffer; protected LinkButton lbConvQ2S; protected System.Web.UI.HtmlControls.HtmlGenericControl divStato1; protected LinkButton lbReject; protected LinkButton lbApprove; protected System.Web.UI.HtmlControls.HtmlGenericControl divStato2; protected LinkButton lbRelease; protected System.Web.UI.HtmlControls.HtmlGenericControl divStato3; protected LinkButton lbNewRev;
      #region Properties

      /// <summary>
      /// unique ID for this instance
      /// </summary>
      public string uid
      {
        // Example: UniqueID "ctl00$Main$det1" gives "ctl00_Main_det1". The result is used as the
        // suffix of the per-instance keys.
        get { return UniqueID.Replace("$", "_").Replace("-", "_"); }
      }

      /// <summary>
      /// Tipo del preventivo
      /// </summary>
      protected string QuoteType
      {
        // The quote key lives in label text, so it is carried across postbacks with the page.
        // updateBaseData sets it from the query string on every reload.
        get { return lblQuoteType.Text; }
        set { lblQuoteType.Text = value; }
      }
      /// <summary>
      /// Codice preventivo
      /// </summary>
      protected string CodQuote
      {
        get { return lblCodQuote.Text; }
        set { lblCodQuote.Text = value; }
      }
      /// <summary>
      /// Revisione
      /// </summary>
      protected string QuoteRev
      {
        get { return lblQuoteRev.Text; }
        set { lblQuoteRev.Text = value; }
      }
      /// <summary>
      /// Status
      /// </summary>
      protected string Status
      {
        get { return lblStatus.Text; }
        set { lblStatus.Text = value; }
      }

      /// <summary>
      /// indice Status
      /// </summary>
      protected string IdxQState
      {
        // Holds the state as a string. setBtnVisibility and printEnabled switch on this text
        // rather than on IdxQS.
        get { return lblIdxQState.Text; }
        set { lblIdxQState.Text = value; }
      }
      /// <summary>
      /// risultato Offerta
      /// </summary>
      protected string OfferResult
      {
        get { return lblOffRes.Text; }
        set { lblOffRes.Text = value; }
      }

      /// <summary>
      /// previous request
      /// </summary>
      protected string prevReq
      {
        // The last panel request. setModVisibility compares it with the new request, so that a
        // second consecutive click on Header toggles edit mode.
        get { return ML.StringSessionObj("prevReq_" + uid); }
        set { ML.setSessionVal("prevReq_" + uid, value); }
      }

      /// <summary>
      /// edit-mode activity control variable
      /// </summary>
      protected bool editActive
      {
        // True while the Header or Quote form is in Edit mode. It hides every state panel and
        // disables the panel buttons.
        get { return ML.BoolSessionObj("editActive_" + uid); }
        set { ML.setSessionVal("editActive_" + uid, value); }
      }
      #endregion


      protected void Page_Load(object sender, EventArgs e)
      {
        if (!Page.IsPostBack)
        {
          // This call must run first because it fills the key labels that the links below are
          // built from.
          updateBaseData(); // forzo update completo dopo reset contesto
          hlRevHist.NavigateUrl = string.Format("~/RevisionHistory?QuoteType={0}&CodQuote={1}", QuoteType, CodQuote);
          hlRevHist.ToolTip = traduci("RevisionHistory");
          hlGetPdf.NavigateUrl = string.Format("~/RepOffers?ticket=0&QuoteType={0}&CodQuote={1}&QuoteRev={2}", QuoteType, CodQuote,QuoteRev); // inibisco callback che sarebbe circolare!
          hlRevHist.ToolTip = traduci("RevisionHistory");
          // Clears state left by an earlier visit in the same session before the Header panel is
          // first shown.
          prevReq = "";
          editActive = false;
          setModVisibility("Header");
          setBtnVisibility();
        }
        // ricollego eventi ad update container...
        mod_Q_Header1.eh_update += mod_Q_Header1_eh_update;
        mod_Q_Quot1.eh_update += mod_Q_Quot1_eh_update;
        mod_Q_Costs1.eh_update += mod_Q_Costs1_eh_update;
        // Only SuperUser sees the Costs button.
        lbCosts.Visible = userIsSuper;
      }

      /// <summary>
      /// indice Q State dalla sessione
      /// </summary>
      protected int IdxQS
      {
        // Example key: "idxQS_ctl00_Main_det1".
        get { return ML.IntSessionObj(string.Format("idxQS_{0}", uid)); }
        set { ML.setSessionVal(string.Format("idxQS_{0}", uid), value); }
      }

      /// <summary>
      /// "" matches no panel name, so setModVisibility takes its default branch and shows the
      /// Header panel. The Quot and Header handlers below work the same way.
      /// </summary>
      private void mod_Q_Costs1_eh_update(object sender, EventArgs e)
      {
        updateBaseData();
        setModVisibility("");
        setBtnVisibility();
      }

      private void updateBaseData()
      {
        // The query values are HTML-encoded before they are shown in labels. Convert.ToInt32 then
        // parses the encoded text.
        QuoteType = HttpUtility.HtmlEncode(Request.QueryString["QuoteType"]);
        CodQuote = HttpUtility.HtmlEncode(Request.QueryString["CodQuote"]);
        QuoteRev = HttpUtility.HtmlEncode(Request.QueryString["QuoteRev"]);
        // Stays 0 if the key is incomplete or non-numeric, or if no row exists, because the catch
        // keeps these defaults.
        IdxQS = 0;
        string codItem = "";
        try
        {
          // "N" is passed unchanged in every getByKey call in this control.
          IdxQS = DtProxy.man.taQFQ.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), "N")[0].IdxQState;
          codItem = DtProxy.man.taQFQ.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), "N")[0].CodItem;
          OfferResult = DtProxy.man.taQFQ.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), "N")[0].OfferResult;
        }
        catch { } // non faccio nulla: lascio default
        IdxQState = IdxQS.ToString();
        // The status text is a translation key built from the state. Example: state 3 looks up
        // "IdxQState-03".
        Status = traduci(string.Format("IdxQState-{0:D2}", IdxQS));
        setBtnVisibility();
        // Each child rebinds so its form reflects the reloaded quote.
        mod_Q_Quot1.doUpdate();
        mod_Q_Costs1.doUpdate();
        mod_Q_ExtrPar1.doUpdate();
        mod_Q_PackPar1.doUpdate();
        mod_imgPreview.CodItem = codItem;
      }

      private void mod_Q_Quot1_eh_update(object sender, EventArgs e)
      {
        updateBaseData();
        setModVisibility("");
        setBtnVisibility();
      }

      private void mod_Q_Header1_eh_update(object sender, EventArgs e)
      {
        updateBaseData();
        setModVisibility("");
        setBtnVisibility();
      }

      protected void lbt_Click(object sender, EventArgs e)
      {
        LinkButton lnk = (LinkButton)sender;
        // CommandArgument carries the panel name: "Costs", "ExtrPar", "Header", "PackPar" or
        // "Quote".
        setModVisibility(lnk.CommandArgument);
        setBtnVisibility();
      }

      /// <summary>
      /// cambia visibilità tra user controls
      /// </summary>
      /// <param name="req"></param>
      private void setModVisibility(string req)
      {
        bool visNoOffer = false; // visibilità tasto solo se non risulta offerta
        bool visEditPanel = false; // visibilità: stampa da qSumPanel

        // If any part of the key is empty, this is treated as creating a new quote: only the
        // Header panel is shown, in Insert mode, and the request is ignored.
        if (QuoteType == "" || CodQuote == "" || QuoteRev == "")
        {
          // condizione di insert
          // va silenziato anche pulsante crea offerta... 
          editActive = true;
          mod_Q_Header1.setInsertMode();
          mod_Q_Costs1.Visible = false;
          mod_Q_ExtrPar1.Visible = false;
          mod_Q_Header1.Visible = true;
          mod_Q_PackPar1.Visible = false;
          lbConvQ2S.Visible = false; // nascondo: non c'è nulla da convertire
        }
        else
        {
          // condizione con preventivo...
          lbConvQ2S.Visible = true; // mostro: si può convertire
          // attivo l'indicato
          switch (req)
          {
            case "Costs":
              // ATT.NE: in Costs NON PUÒ MAI ESSERE EDIT
              mod_Q_Costs1.Visible = true;
              mod_Q_ExtrPar1.Visible = false;
              mod_Q_Header1.Visible = false;
              mod_Q_PackPar1.Visible = false;
              break;
            case "ExtrPar":
              mod_Q_Costs1.Visible = false;
              mod_Q_ExtrPar1.Visible = true;
              mod_Q_Header1.Visible = false;
              mod_Q_PackPar1.Visible = false;
              break;
            case "Header":
              // The first click on Header only shows the panel. A click that repeats the previous
              // request switches between read-only and edit.
              if (prevReq == req)
              {
                mod_Q_Header1.toggleMode();
              }
              mod_Q_Header1.IdxQS = IdxQS;
              mod_Q_Costs1.Visible = false;
              mod_Q_ExtrPar1.Visible = false;
              mod_Q_Header1.Visible = true;
              mod_Q_PackPar1.Visible = false;
              break;
            case "PackPar":
              mod_Q_Costs1.Visible = false;
              mod_Q_ExtrPar1.Visible = false;
              mod_Q_Header1.Visible = false;
              mod_Q_PackPar1.Visible = true;
              break;
            // Toggles the quotation form only while the state is below 2, and leaves the
            // visibility of the other panels as it was.
            case "Quote":
              if (IdxQS < 2)
              {
                mod_Q_Quot1.toggleMode();
              }
              break;
            default:
              mod_Q_Costs1.Visible = false;
              mod_Q_ExtrPar1.Visible = false;
              mod_Q_Header1.Visible = true;
              mod_Q_PackPar1.Visible = false;
              editActive = false;
              break;
          }
          // Recomputed from the actual modes of the children, so the final value reflects whether
          // the Header or Quote form is really editing, whatever a branch set above.
          editActive = mod_Q_Header1.isEditing || mod_Q_Quot1.isEditing;
          prevReq = req;
          // gestisco visibilità pulsante documenti da quote...
          try
          {
            // The create-offer button appears only when the net margin or the offered price is
            // positive. A lookup failure leaves it hidden.
            if (DtProxy.man.taQFQ.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), "N")[0].NetMar > 0 || DtProxy.man.taQFQ.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), "N")[0].PriceOff>0)
            {
              visNoOffer = true;
            }
          }
          catch { } // se non ha dati, tengo default false
          visEditPanel = true;
        }

        lbCreateOffer.Visible = visNoOffer;
        // se non posso mostrare i pannelli o c'è un edit in corso, disabilito i pulsanti
        if (!(visEditPanel && !editActive))
        {
          // Reinizializzo lbX con default
          lbCosts.CssClass = "btn btn-default disabled";
          lbExtrPar.CssClass = "btn btn-default disabled";
          lbHeader.CssClass = "btn btn-default disabled";
          lbPackPar.CssClass = "btn btn-default disabled";
          lbQuotation.CssClass = "btn btn-default disabled";
          // ora posso settare
          if (mod_Q_Header1.isEditing)
          {
            lbHeader.CssClass = "btn btn-default";
          }
          if (mod_Q_Quot1.isEditing)
          {
            lbQuotation.CssClass = "btn btn-default";
          }
        }
        else
        {
          lbCosts.CssClass = "btn btn-default";
          lbExtrPar.CssClass = "btn btn-default";
          lbHeader.CssClass = "btn btn-default";
          lbPackPar.CssClass = "btn btn-default";
          lbQuotation.CssClass = "btn btn-default";
        }
      } // fine setModVisibility
      /// <summary>
      /// gestisce visibilità dei pulsanti principali
      /// </summary>
      private void setBtnVisibility()
      {
        // valore di partenza = stato attuale
        // con in edit url, tutti i pulsanti devono scomparire "a priori"
        string idxTest = IdxQState;
        // "-1" matches no case, so while editing every state panel and the PDF button are hidden.
        if (editActive) {
          idxTest = "-1";
        }
        switch (idxTest)
        {
          case "0":
            // in progress ok
            divStato0.Visible = true;
            divStato1.Visible = false;
            divStato2.Visible = false;
            divStato3.Visible = false;
            btnGetPdf.Visible = true;
            break;
          case "1": // in approvazione
            divStato0.Visible = false;
            divStato1.Visible = true;
            divStato2.Visible = false;
            divStato3.Visible = false;
            btnGetPdf.Visible = true;
            break;
          case "2":
            // approvato...
            divStato0.Visible = false;
            divStato1.Visible = false;
            divStato2.Visible = true;
            divStato3.Visible = false;
            btnGetPdf.Visible = true;
            break;
          // State 3 shows the release-stage panel only if the offer result is still "TBD" and this
          // revision is the latest. Example: lastRev 2 with QuoteRev "1" keeps divStato3 hidden.
          case "3": // rilasciato
            divStato0.Visible = false;
            divStato1.Visible = false;
            divStato2.Visible = false;
            // su rilascio, devo nuovamente controllare se risulta quale versione definitiva e NO ANCORA PASSATO ALL'OFFERTA
            bool visTbdVers = false;
            try
            {
              visTbdVers = (OfferResult=="TBD");
            }
            catch { }
            bool lastVers = false;
            try
            {
              lastVers=DtProxy.man.taCLQ.GetData(QuoteType, Convert.ToInt64(CodQuote))[0].lastRev==Convert.ToInt32(QuoteRev);
            }
            catch { }
            divStato3.Visible = (visTbdVers & lastVers);
            btnGetPdf.Visible = true;
            break;
          default: // bad data mostrano nulla e nascondendo print...
            divStato0.Visible = false;
            divStato1.Visible = false;
            divStato2.Visible = false;
            divStato3.Visible = false;
            btnGetPdf.Visible = false;
            break;
        }
      } // fine setBtnVisibility
      /// <summary>
      /// gestisce conversione p2s, altrimenti non disponibile...
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void lbConvQ2S_Click(object sender, EventArgs e)
      {
          // Redirects to the first row returned by makeSim. An empty result leaves the user on
          // this page.
          DS_Quotes.QuoteListDataTable dt = DtProxy.man.taQL.makeSim(Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), UtSn.utente);
          if (dt.Rows.Count > 0)
          {
              Response.Redirect(string.Format("Quote?QuoteType={0}&CodQuote={1}&QuoteRev={2}", dt[0].QuoteType, dt[0].CodQuote, dt[0].QuoteRev));
          }
      }

      /// <summary>
      /// _subj2T and _obj2T are translation keys. The translated body is a format string that
      /// receives the detail URL as {0}. An empty recipient is logged instead of mailed.
      /// </summary>
      private void sendWFlowEmail(string _mailTo, string _subj2T, string _obj2T)
      {
          if (_mailTo != "")
          {
              // default
              string mailFrom = ML.confReadString("_fromEmail");
              // traduco soggetto...
              string subject = traduci(_subj2T);
              // calcolo url dettaglio
              string urlDet = string.Format("{0}/Quote?QuoteType={1}&CodQuote={2}&QuoteRev={3}", ML.confReadString("baseUrl"), QuoteType, CodQuote, QuoteRev);
              // traduco oggetto
              string body = string.Format(traduci(_obj2T), urlDet);
              // invio mail
              geAuth.mandaEmail(mailFrom, _mailTo, subject, body);
          }
          else
          {
              lg.scriviLog("Errore: manca email!", tipoLog.ErrorData);
          }
      }

      protected void lnkCreateOffer_Click(object sender, EventArgs e)
      {
          // Moves the quote to state 1 (in approval), then notifies the approver address from
          // configuration.
          DtProxy.man.taQFQ.updateQState(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), 1, UtSn.utente);
          // notifico la creazione
          string mailTo = ML.confReadString("wfApprTo");
          sendWFlowEmail(mailTo, "subjMailCreate", "objMailCreate");
          // aggiorno visualizzazione
          updateBaseData();
      }

      protected void lbReject_Click(object sender, EventArgs e)
      {
          // recupero destinatario...
          string mailTo = UtSn.emailDaUsername(DtProxy.man.taQL.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev))[0].UserMod);
          // owner creazione...
          sendWFlowEmail(mailTo, "subjMailReject", "objMailReject");
          // scrivo su DB
          DtProxy.man.taQFQ.updateQState(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), 0, UtSn.utente);
          // aggiorno visualizzazione
          updateBaseData();
      }

      protected void lbApprove_Click(object sender, EventArgs e)
      {
          // recupero destinatario...
          string mailTo = UtSn.emailDaUsername(DtProxy.man.taQL.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev))[0].UserMod);
          // owner creazione...
          sendWFlowEmail(mailTo, "subjMailApprove", "objMailApprove");
          // scrivo su DB
          DtProxy.man.taQFQ.updateQState(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), 2, UtSn.utente);
          // aggiorno visualizzazione
          updateBaseData();

      }

      protected void lbRelease_Click(object sender, EventArgs e)
      {
          // Moves the quote to state 3 (released), then notifies the configured approver address.
          DtProxy.man.taQFQ.updateQState(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), 3, UtSn.utente);
          // notifico rilascio
          string mailTo = ML.confReadString("wfApprTo");
          sendWFlowEmail(mailTo, "subjMailRelease", "objMailRelease");
          // aggiorno visualizzazione
          updateBaseData();
      }

      public bool printEnabled
      {
        get
        {
          bool answ = false;
          // Any state text other than "0", including an empty one, enables printing.
          if (IdxQState != "0")
          {
            answ = true;
          }
          return answ;
        }
      }

      protected void lbNewRev_Click(object sender, EventArgs e)
      {
          // newRev makes a new revision of this quote. The page redirects to the first returned
          // row and stays put if no row comes back.
          DS_Quotes.QuoteListDataTable dt = DtProxy.man.taQL.newRev(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), UtSn.utente);
          if (dt.Rows.Count > 0)
          {
              Response.Redirect(string.Format("Quote?QuoteType={0}&CodQuote={1}&QuoteRev={2}", dt[0].QuoteType, dt[0].CodQuote, dt[0].QuoteRev));
          }
      }

      public bool userIsAdmin
      {
          get
          {
              // True for either SuperAdmin or Admin. userIsSuper below checks only SuperUser, and
              // that is the right that controls the Costs button.
              return devicesAuthProxy.stObj.userHasRight("SuperAdmin") || devicesAuthProxy.stObj.userHasRight("Admin");
          }
      }
      public bool userIsSuper
      {
          get
          {
              return devicesAuthProxy.stObj.userHasRight("SuperUser");
          }
      }
    }
}
