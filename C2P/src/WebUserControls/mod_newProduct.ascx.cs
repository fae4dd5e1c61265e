/*
 * Drives the quote detail view. It reads QuoteType, CodQuote and QuoteRev from the query string
 * and loads the quote row. It shows one section editor at a time (header, ExtrPar, PackPar, dies,
 * costs, plus the quotation block) and the workflow panel matching the quote state. The last
 * section request and the editing flag are kept in session under keys suffixed with uid, so they
 * survive postbacks per control instance. Every sub-control event and section click runs
 * updateBaseData, then setModVisibility, then setBtnVisibility. The workflow buttons write a new
 * state, send a mail and reload through updateBaseData.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.UI;

namespace C2P.WebUserControls
{
	using SteamWare;
	using static SteamWare.memLayer;
	using C2P_Data.DS_QuotesTableAdapters;

	public class mod_newProduct : SteamWare.UserControl
	{
		#region Declared UI Elements

		protected Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;

		protected System.Web.UI.WebControls.LinkButton Return;

		protected System.Web.UI.WebControls.Label lblStatus;

		protected System.Web.UI.WebControls.Label lblIdxQState;

		protected System.Web.UI.WebControls.Label lblOffRes;

		protected System.Web.UI.WebControls.HyperLink hlGetPdf;

		protected System.Web.UI.WebControls.Image btnGetPdf;

		protected System.Web.UI.WebControls.HyperLink hlRevHist;

		protected System.Web.UI.WebControls.Label lblQuoteType;

		protected System.Web.UI.WebControls.Label lblCodQuote;

		protected System.Web.UI.WebControls.Label lblQuoteRev;

		protected System.Web.UI.WebControls.LinkButton lbHeader;

		protected System.Web.UI.WebControls.LinkButton lbExtrPar;

		protected System.Web.UI.WebControls.LinkButton lbPackPar;

		protected System.Web.UI.WebControls.LinkButton lbDiesPar;

		protected System.Web.UI.WebControls.LinkButton lbCosts;

		/// <summary>
		/// mod_S_Costs control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected mod_S_Costs mod_S_Costs1;

		/// <summary>
		/// mod_S_ExtrPar control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected mod_S_ExtrPar mod_S_ExtrPar1;

		/// <summary>
		/// mod_S_Header control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected mod_S_Header mod_S_Header1;

		/// <summary>
		/// mod_S_PackPar control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected mod_S_PackPar mod_S_PackPar1;

		/// <summary>
		/// mod_S_Dies control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected mod_S_Dies mod_S_Dies1;

		/// <summary>
		/// mod_imgPreview control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected mod_imgPreview mod_imgPreview;

		protected System.Web.UI.WebControls.LinkButton lbQuotation;

		/// <summary>
		/// mod_S_Quot control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected mod_S_Quot mod_S_Quot1;

		protected System.Web.UI.HtmlControls.HtmlGenericControl divStato0;

		protected System.Web.UI.WebControls.LinkButton lbCreateOffer;

		protected System.Web.UI.HtmlControls.HtmlGenericControl divStato1;

		protected System.Web.UI.WebControls.LinkButton lbReject;

		protected System.Web.UI.WebControls.LinkButton lbApprove;

		protected System.Web.UI.HtmlControls.HtmlGenericControl divStato2;

		protected System.Web.UI.WebControls.LinkButton lbRelease;

		protected System.Web.UI.HtmlControls.HtmlGenericControl divStato3;

		protected System.Web.UI.WebControls.LinkButton lbNewRev;
		#endregion

        #region UI dedicated code

        /// <summary>
        /// Control UniqueIS in derived _Web Controls_
        /// </summary>
        /// <value>
        /// unique string containing only underscores instead of $ in each id 
        /// </value>
        /// <remarks>When more than one instane of mod_uelement is rendered
        /// in the PAGE, we must discriminate by ensuring a unique prefix 
        /// for control usage (.NET generates a | animal-animal-numbers |)</remarks>
        public string uid
        {
            // Both separators are replaced so the result can be used as a session-key suffix. For
            // example, "ctl00$main$mod-1" becomes "ctl00_main_mod_1".
            get { return UniqueID.Replace("$", "_").Replace("-", "_"); }
        }

        /// <summary>
        /// The quote key parts are stored in label Text, so the label state carries them across
        /// postbacks. Every query and URL in this control reads them from here, and updateBaseData
        /// refills them from the query string.
        /// </summary>
        protected string QuoteType
        {
            get
            {
                return lblQuoteType.Text;
            }
            set
            {
                lblQuoteType.Text = value;
            }
        }

        protected string CodQuote
        {
            get
            {
                return lblCodQuote.Text;
            }
            set
            {
                lblCodQuote.Text = value;
            }
        }

        protected string QuoteRev
        {
            get
            {
                return lblQuoteRev.Text;
            }
            set
            {
                lblQuoteRev.Text = value;
            }
        }

        /// <summary>
        /// Holds the translated state name shown to the user. setBtnVisibility switches on
        /// IdxQState, not on this text.
        /// </summary>
        protected string Status
        {
            get
            {
                return lblStatus.Text;
            }
            set
            {
                lblStatus.Text = value;
            }
        }

        /// <summary>
        /// String form of IdxQS, written by updateBaseData. setBtnVisibility switches on this text
        /// and printEnabled compares it, so updateBaseData must run before either of them.
        /// </summary>
        protected string IdxQState
        {
            get
            {
                return lblIdxQState.Text;
            }
            set
            {
                lblIdxQState.Text = value;
            }
        }

        protected string OfferResult
        {
            get
            {
                return lblOffRes.Text;
            }
            set
            {
                lblOffRes.Text = value;
            }
        }

        /// <summary>
        /// The request last passed to setModVisibility. When the same section is requested twice in
        /// a row, that section's mode is toggled.
        /// </summary>
        protected string prevReq
        {
            get
            {
                return memLayer.ML.StringSessionObj("prevReq_" + uid);
            }
            set
            {
                memLayer.ML.setSessionVal("prevReq_" + uid, value);
            }
        }

        /// <summary>
        /// True while any section editor reports isEditing, or while a new quote is being created.
        /// It disables the section buttons and sends setBtnVisibility to its default branch, which
        /// hides every workflow panel.
        /// </summary>
        protected bool editActive
        {
            get
            {
                return memLayer.ML.BoolSessionObj("editActive_" + uid);
            }
            set
            {
                memLayer.ML.setSessionVal("editActive_" + uid, value);
            }
        }

        #endregion

        #region Base Event Handling

        /// <summary>
        /// Event handlers are attached on every request, including postbacks, because subscriptions
        /// are not persisted between requests. Without them, the sub-control events raised during a
        /// postback would not reach this control.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				// da query string
				updateBaseData();
                // Built after updateBaseData so the link carries the loaded key. For example,
                // QuoteType Q and CodQuote 12 give ~/RevisionHistory?QuoteType=Q&CodQuote=12.
                hlRevHist.NavigateUrl = string.Format("~/RevisionHistory?QuoteType={0}&CodQuote={1}", QuoteType, CodQuote);
                hlRevHist.ToolTip = traduci("RevisionHistory");

                hlGetPdf.NavigateUrl = string.Format("~/RepOffers?ticket=0&QuoteType={0}&CodQuote={1}&QuoteRev={2}", QuoteType, CodQuote, QuoteRev);
                hlRevHist.ToolTip = traduci("RevisionHistory");

                // Clearing prevReq before the Header request means the first load is not counted
                // as a repeat, so the header opens without toggling its mode.
                prevReq = "";
				editActive = false;

				setModVisibility("Header");
                setBtnVisibility();
            }
            // event handlers...
            mod_S_Dies1.eh_update += new EventHandler(mod_S_Dies1_eh_update);
            mod_S_Dies1.eh_reset += new EventHandler(mod_S_Dies1_eh_reset);
            mod_S_ExtrPar1.eh_update += new EventHandler(mod_S_ExtrPar1_eh_update);
            mod_S_ExtrPar1.eh_reset += new EventHandler(mod_S_ExtrPar1_eh_reset);
            mod_S_Header1.eh_update += new EventHandler(mod_S_Header1_eh_update);
            mod_S_PackPar1.eh_update += new EventHandler(mod_S_PackPar1_eh_update);
            mod_S_PackPar1.eh_reset += new EventHandler(mod_S_PackPar1_eh_reset);
            mod_S_Quot1.eh_update += new EventHandler(mod_S_Quot1_eh_update);

            mod_S_Costs1.eh_update += new EventHandler(mod_S_Costs1_eh_update);

            // Re-evaluated on every request, so the costs button appears only for users holding
            // the SuperUser right.
            lbCosts.Visible = userIsSuper;
        }

		/// <summary>
		/// Numeric quote state kept in session per instance. updateBaseData sets it to 0 before
		/// each lookup, so a failed lookup shows state 0.
		/// </summary>
		protected int IdxQS
		{
			get
			{
				return memLayer.ML.IntSessionObj(string.Format("idxQS_{0}", uid));
			}
			set
			{
				memLayer.ML.setSessionVal(string.Format("idxQS_{0}", uid), value);
			}
		}

		/// <summary>
		/// An empty request falls to the default branch of setModVisibility, which shows the header
		/// again after a section reports an update.
		/// </summary>
		private void mod_S_Costs1_eh_update(object sender, EventArgs e)
		{
			updateBaseData();
			setModVisibility("");
			setBtnVisibility();
		}

		/// <summary>
		/// A reset request reopens the same section without toggling it, because the toggle fires
		/// only for the matching Par request. It also stores the reset request as prevReq, so the
		/// next Par click is not counted as a repeat.
		/// </summary>
		private void mod_S_PackPar1_eh_reset(object sender, EventArgs e)
		{
			updateBaseData();
			setModVisibility("PackReset");
			setBtnVisibility();
		}

		private void mod_S_ExtrPar1_eh_reset(object sender, EventArgs e)
		{
			updateBaseData();
			setModVisibility("ExtrReset");
			setBtnVisibility();
		}

		private void mod_S_Dies1_eh_reset(object sender, EventArgs e)
		{
			updateBaseData();
			setModVisibility("DiesReset");
			setBtnVisibility();
		}

		private void mod_S_Dies1_eh_update(object sender, EventArgs e)
		{
			updateBaseData();
			setModVisibility("");
			setBtnVisibility();
		}

		private void mod_S_ExtrPar1_eh_update(object sender, EventArgs e)
		{
			updateBaseData();
			setModVisibility("");
			setBtnVisibility();
		}

		private void mod_S_Header1_eh_update(object sender, EventArgs e)
		{
			updateBaseData();
			setModVisibility("");
			setBtnVisibility();
		}

		private void mod_S_PackPar1_eh_update(object sender, EventArgs e)
		{
			updateBaseData();
			setModVisibility("");
			setBtnVisibility();
		}
		private void mod_S_Quot1_eh_update(object sender, EventArgs e)
		{
			updateBaseData();
			setModVisibility("");
			setBtnVisibility();
		}

		/// <summary>
		/// Re-reads the key from the query string on every call. The values are HTML-encoded before
		/// they are stored in the labels.
		/// </summary>
		private void updateBaseData()
		{
			QuoteType = HttpUtility.HtmlEncode(Request.QueryString["QuoteType"]);
			CodQuote = HttpUtility.HtmlEncode(Request.QueryString["CodQuote"]);
			QuoteRev = HttpUtility.HtmlEncode(Request.QueryString["QuoteRev"]);

			// IdxQS and codItem are cleared first. If the lookup throws (non-numeric key, or no
			// row so that [0] fails), the exception is swallowed and the control shows state 0
			// with no preview item, while OfferResult keeps its previous text.
			IdxQS = 0;
			string codItem = "";
			try
			{
				QuoteFull_QTableAdapter taQFQ = C2P_Data.DtProxy.man.taQFQ;
				C2P_Data.DS_Quotes.QuoteFull_QRow qRow = taQFQ.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), "N")[0];

				IdxQS = qRow.IdxQState;
				codItem = qRow.CodItem;
				OfferResult = qRow.OfferResult;
			}
			catch { }

			IdxQState = IdxQS.ToString();
			// The label text is translated from a key padded to two digits. For example, IdxQS 2
			// gives the key "IdxQState-02".
			Status = traduci(string.Format("IdxQState-{0:D2}", IdxQS));

			setBtnVisibility();

			// Each section reloads its own data only after the key and the state labels here have
			// been refreshed.
			mod_S_Quot1.doUpdate();
			mod_S_Costs1.doUpdate();
			mod_S_PackPar1.doUpdate();
			mod_S_Dies1.doUpdate();
			mod_S_ExtrPar1.doUpdate();
			mod_S_Header1.doUpdate();

			mod_imgPreview.CodItem = codItem;
		}

		/// <summary>
		/// Shared handler for the section buttons. The button's CommandArgument becomes the
		/// request: it either matches a case in setModVisibility or falls to the default header
		/// view.
		/// </summary>
		protected void lbt_Click(object sender, EventArgs e)
		{
			System.Web.UI.WebControls.LinkButton btn = (System.Web.UI.WebControls.LinkButton)sender;
			setModVisibility(btn.CommandArgument);
			setBtnVisibility();
		}

		/// <summary>
		/// Shows one section and toggles its edit mode on a repeated request. It then recomputes
		/// editActive, styles the section buttons, and decides whether the quotation block and
		/// lbCreateOffer are shown.
		/// </summary>
		private void setModVisibility(string req)
		{
			bool isCosted = false;
			bool modSelected = false;
			// new & empty call
			if (QuoteType == "" || CodQuote == "" || QuoteRev == "")
			{
				editActive = true;
				mod_S_Header1.setInsertMode();
				mod_S_Costs1.Visible = false;
				mod_S_ExtrPar1.Visible = false;
				mod_S_Header1.Visible = true;
				mod_S_PackPar1.Visible = false;
				mod_S_Dies1.Visible = false;
			}
			else
			{
				// standard selection call
				switch (req)
				{
					case "Costs":
						mod_S_Costs1.Visible = true;
						mod_S_ExtrPar1.Visible = false;
						mod_S_Header1.Visible = false;
						mod_S_PackPar1.Visible = false;
						mod_S_Dies1.Visible = false;
						break;

					case "DiesPar":
					case "DiesReset":
						// A repeated DiesPar toggles edit mode only while the state is below 2.
						// DiesReset shows the section but never toggles, and because it becomes
						// prevReq, a following DiesPar does not toggle either.
						if (IdxQS < 2 && prevReq == req && req == "DiesPar")
						{
							mod_S_Dies1.toggleMode();
						}
						mod_S_Costs1.Visible = false;
						mod_S_ExtrPar1.Visible = false;
						mod_S_Header1.Visible = false;
						mod_S_PackPar1.Visible = false;
						mod_S_Dies1.Visible = true;
						break;

					case "ExtrPar":
					case "ExtrReset":
						if (IdxQS < 2 && prevReq == req && req == "ExtrPar")
						{
							mod_S_ExtrPar1.toggleMode();
						}
						mod_S_Costs1.Visible = false;
						mod_S_ExtrPar1.Visible = true;
						mod_S_Header1.Visible = false;
						mod_S_PackPar1.Visible = false;
						mod_S_Dies1.Visible = false;
						break;

					// Unlike the other sections, the header toggles on a repeated request whatever
					// the state, and it receives the current state through IdxQS.
					case "Header":
						if (prevReq == req)
						{
							mod_S_Header1.toggleMode();
						}
						mod_S_Header1.IdxQS = IdxQS;
						mod_S_Costs1.Visible = false;
						mod_S_ExtrPar1.Visible = false;
						mod_S_Header1.Visible = true;
						mod_S_PackPar1.Visible = false;
						mod_S_Dies1.Visible = false;
						break;

					case "PackPar":
					case "PackReset":
						if (IdxQS < 2 && prevReq == req && req == "PackPar")
						{
							mod_S_PackPar1.toggleMode();
						}
						mod_S_Costs1.Visible = false;
						mod_S_ExtrPar1.Visible = false;
						mod_S_Header1.Visible = false;
						mod_S_PackPar1.Visible = true;
						mod_S_Dies1.Visible = false;
						break;

					// Quote only toggles the quotation block and leaves the other sections'
					// visibility as it was. Whether that block is shown at all is decided by the
					// check further down.
					case "Quote":
						if (IdxQS < 2)
						{
							mod_S_Quot1.toggleMode();
						}
						break;

					default:
						mod_S_Costs1.Visible = false;
						mod_S_ExtrPar1.Visible = false;
						mod_S_Header1.Visible = true;
						mod_S_PackPar1.Visible = false;
						mod_S_Dies1.Visible = false;
						editActive = false;
						break;
				}

				// Recomputed from the editors after any toggle, so it reflects the mode just
				// entered. The costs section is not part of this check.
				editActive =
					mod_S_ExtrPar1.isEditing
					|| mod_S_Header1.isEditing
					|| mod_S_PackPar1.isEditing
					|| mod_S_Dies1.isEditing
					|| mod_S_Quot1.isEditing;

				// Stored after the toggle test, so the next call compares against this request.
				prevReq = req;
				// check isCosted
				try
				{
					QuoteFull_QTableAdapter taQFQ = C2P_Data.DtProxy.man.taQFQ;
					C2P_Data.DS_Quotes.QuoteFull_QRow qRow = taQFQ.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), "N")[0];

					// A quote counts as costed when NetMar or PriceOff is positive. A failed
					// lookup leaves isCosted false, which hides lbCreateOffer.
					if (qRow.NetMar > 0 || qRow.PriceOff > 0)
					{
						isCosted = true;
					}
				}
				catch { }

				modSelected = true;
			}

			// While creating or editing, all section buttons are disabled except the one for the
			// section currently being edited. That button stays clickable so a repeated click can
			// toggle its mode back. lbCosts is never re-enabled here.
			if ((!modSelected) || editActive)
			{
				lbHeader.CssClass = "btn btn-warning disabled";
				lbExtrPar.CssClass = "btn btn-warning disabled";
				lbPackPar.CssClass = "btn btn-warning disabled";
				lbDiesPar.CssClass = "btn btn-warning disabled";
				lbCosts.CssClass = "btn btn-warning disabled";
				lbQuotation.CssClass = "btn btn-warning disabled";

				// setup activelook
				if (mod_S_Header1.isEditing)
				{
					lbHeader.CssClass = "btn btn-warning";
				}

				if (mod_S_ExtrPar1.isEditing)
				{
					lbExtrPar.CssClass = "btn btn-warning";
				}

				if (mod_S_PackPar1.isEditing)
				{
					lbPackPar.CssClass = "btn btn-warning";
				}

				if (mod_S_Dies1.isEditing)
				{
					lbDiesPar.CssClass = "btn btn-warning";
				}

				if (mod_S_Quot1.isEditing)
				{
					lbQuotation.CssClass = "btn btn-warning";
				}
			}
			else
			{
				lbHeader.CssClass = "btn btn-warning";
				lbExtrPar.CssClass = "btn btn-warning";
				lbPackPar.CssClass = "btn btn-warning";
				lbDiesPar.CssClass = "btn btn-warning";
                lbCosts.CssClass = "btn btn-warning";
                lbQuotation.CssClass = "btn btn-warning";
            }


			// final check x visibility costi
			bool QuotationOK = false;
            // Any failure leaves QuotationOK false. For example, in creation mode an empty
            // CodQuote makes Convert.ToInt64 throw, which hides the quotation block and
            // lbCreateOffer.
            try
			{
				QuoteCheckOk_QTableAdapter taCVQ = C2P_Data.DtProxy.man.taCVQ;
				var qRowChk = taCVQ.GetData(QuoteType, Convert.ToInt64(CodQuote), Convert.ToInt32(QuoteRev))[0];
				QuotationOK = qRowChk.checkOk;

			}
			catch { }

			mod_S_Quot1.Visible = QuotationOK;
			if (QuotationOK)
			{
				mod_S_Quot1.doUpdate();
			}

			// Creating an offer needs both a positive margin or price and a passed quotation
			// check.
			lbCreateOffer.Visible = isCosted && QuotationOK;
        }

		/// <summary>
		/// Shows the single workflow panel matching the state text. editActive maps the state to
		/// "-1", which hides every panel and the PDF button while a section is being edited.
		/// </summary>
		private void setBtnVisibility()
		{
			string idxQState = IdxQState;
			if (editActive)
			{
				idxQState = "-1";
			}

			switch (idxQState) // stati: 0=Aperta; 1=Inviata; 2=Consolidata; 3=Rilasciata
			{
				case "0":
					divStato0.Visible = true;
					divStato1.Visible = false;
					divStato2.Visible = false;
					divStato3.Visible = false;

					btnGetPdf.Visible = true;
					break;

				case "1":
					divStato0.Visible = false;
					divStato1.Visible = true;
					divStato2.Visible = false;
					divStato3.Visible = false;

					btnGetPdf.Visible = true;
					break;

				case "2":
					divStato0.Visible = false;
					divStato1.Visible = false;
					divStato2.Visible = true;
					divStato3.Visible = false;

					btnGetPdf.Visible = true;
					break;

				case "3":
					divStato0.Visible = false;
					divStato1.Visible = false;
					divStato2.Visible = false;

					// In state 3, the panel is shown only when OfferResult is "TBD" and this
					// revision is the last one. For example, viewing revision 2 while lastRev is 3
					// hides it. Any lookup failure also hides it.
					bool offerIsEmpty = false;
					try
					{
						offerIsEmpty = OfferResult == "TBD";
					}
					catch { }

					// final check
					bool lastOK = false;
					try
					{
						QuoteLast_QTableAdapter taCLQ = C2P_Data.DtProxy.man.taCLQ;
						var qRow = taCLQ.GetData(QuoteType, Convert.ToInt64(CodQuote))[0];
						lastOK = qRow.lastRev == Convert.ToInt32(QuoteRev);

					}
					catch { }

					divStato3.Visible = offerIsEmpty && lastOK;
					btnGetPdf.Visible = true;
					break;

				default:
					divStato0.Visible = false;
					divStato1.Visible = false;
					divStato2.Visible = false;
					divStato3.Visible = false;

					btnGetPdf.Visible = false;
					break;
			}
		}

		#region workflow tasks
		/// <summary>
		/// The translated body text is used as a format string, where {0} becomes a link to this
		/// quote such as baseUrl/Quote?QuoteType=Q&amp;CodQuote=12&amp;QuoteRev=1. An empty
		/// recipient sends nothing and writes an error log entry instead.
		/// </summary>
		private void sendWFlowEmail(string _mailTo, string _subj2T, string _obj2T)
		{
			if (_mailTo != "")
			{
				string fromt = ML.confReadString("_fromEmail");
				string subj = traduci(_subj2T);
				string bUrl = ML.confReadString("baseUrl");
				string qString = string.Format("{0}/Quote?QuoteType={1}&CodQuote={2}&QuoteRev={3}", bUrl, QuoteType, CodQuote, QuoteRev);
				string obj = string.Format(traduci(_obj2T), qString);

				gestEmail.geAuth.mandaEmail(fromt, _mailTo, subj, obj);
			}
			else
			{
				logger.lg.scriviLog("Errore: manca email!", tipoLog.errore);
			}
		}

		/// <summary>
		/// The state is written as 1 before the mail goes to the configured wfApprTo address.
		/// updateBaseData runs last so the panels follow the new state.
		/// </summary>
		protected void lnkCreateOffer_Click(object sender, EventArgs e)
		{
			QuoteFull_QTableAdapter taQFQ = C2P_Data.DtProxy.man.taQFQ;
			taQFQ.updateQState(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), 1, user_std.UtSn.utente);
			string mailTo = ML.confReadString("wfApprTo");
            sendWFlowEmail(mailTo, "subjMailCreate", "objMailCreate");
			updateBaseData();
		}

        /// <summary>
        /// The recipient is the user in the quote's UserMod field. The mail is sent before the
        /// state is set back to 0. If getByKey returns no rows, dtQL[0] throws here and nothing is
        /// sent or written.
        /// </summary>
        protected void lbReject_Click(object sender, EventArgs e)
        {
            QuoteList_QTableAdapter taQlist = C2P_Data.DtProxy.man.taQL;
            C2P_Data.DS_Quotes.QuoteListDataTable dtQL = taQlist.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev));


            string mailTo = user_std.UtSn.emailDaUsername(dtQL[0].UserMod);
            sendWFlowEmail(mailTo, "subjMailReject", "objMailReject");

			// set as draft
			QuoteFull_QTableAdapter taQFQ = C2P_Data.DtProxy.man.taQFQ;
            taQFQ.updateQState(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), 0, user_std.UtSn.utente);

            updateBaseData();
        }

        /// <summary>
        /// Same order as reject: mail the UserMod user first, then write state 2, then reload.
        /// </summary>
        protected void lbApprove_Click(object sender, EventArgs e)
		{
            QuoteList_QTableAdapter taQlist = C2P_Data.DtProxy.man.taQL;
            C2P_Data.DS_Quotes.QuoteListDataTable dtQL = taQlist.getByKey(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev));

            string mailTo = user_std.UtSn.emailDaUsername(dtQL[0].UserMod);
            sendWFlowEmail(mailTo, "subjMailApprove", "objMailApprove");
			
			// set as confirmed
			QuoteFull_QTableAdapter taQFQ = C2P_Data.DtProxy.man.taQFQ;
			taQFQ.updateQState(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), 2, user_std.UtSn.utente);

			updateBaseData();
		}

		/// <summary>
		/// The state is written as 3 first, then the mail goes to wfApprTo, then the view reloads.
		/// </summary>
		protected void lbRelease_Click(object sender, EventArgs e)
		{
            // set as released
            QuoteFull_QTableAdapter taQFQ = C2P_Data.DtProxy.man.taQFQ;
            taQFQ.updateQState(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), 3, user_std.UtSn.utente);

			string mailTo = ML.confReadString("wfApprTo");
			sendWFlowEmail(mailTo, "subjMailRelease", "objMailRelease");


			updateBaseData();
		}
        #endregion

        /// <summary>
        /// verifica se il pdf può essere stampato
        /// </summary>
        /// <remarks>
        /// Ritorna true se lo stato è da 1 a 3
        /// </remarks>
        /// <returns>bool</returns>
        public bool printEnabled
        {
            // Compares the label text directly, so any text other than "0" returns true.
            get
            {
                bool ret = false;
                if (IdxQState != "0")
                {
                    ret = true;
                }

                return ret;
            }
        }

        /// <summary>
        /// newRev returns the created revision. When it has a row, the browser is redirected to
        /// that revision's Quote page. With no row, the request ends on the current view without a
        /// reload.
        /// </summary>
        protected void lbNewRev_Click(object sender, EventArgs e)
        {
            QuoteList_QTableAdapter taQL = C2P_Data.DtProxy.man.taQL;
            var dtQuote = taQL.newRev(QuoteType, Convert.ToInt32(CodQuote), Convert.ToInt32(QuoteRev), user_std.UtSn.utente);

            if (dtQuote.Rows.Count > 0)
            {
                Response.Redirect(string.Format("Quote?QuoteType={0}&CodQuote={1}&QuoteRev={2}", dtQuote[0].QuoteType, dtQuote[0].CodQuote, dtQuote[0].QuoteRev));
            }
        }


		/// <summary>
		/// Either of the two rights is enough.
		/// </summary>
		public bool userIsAdmin
		{
			get
			{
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

        #endregion

    }
}
