/*
 * Collects the inputs for a new quote: client and item through two autocomplete controls, ddlLega,
 * base and extra cost, batch quantity, ddlConsegna and notes. Each autocomplete or ddlLega change
 * writes codClient, CodItem and RawMat to session and raises eh_newSearchData. Every input change
 * reruns checkBtnNew, so btnNew is enabled only when all required fields have values. btnNew
 * inserts the quote through taQL and raises eh_newQuote. loadSelData fills the fields from the
 * quote whose key is held in session, and fullReset clears the fields and raises eh_reset.
 */
using System;
using System.Linq;

namespace C2P.WebUserControls
{
	using SteamWare;
	using static SteamWare.memLayer;
	using C2P_Data.DS_QuotesTableAdapters;
	using C2P_Data;

	public class mod_newQuote : System.Web.UI.UserControl
	{
		#region Declared UI Elements

		protected Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;

		protected mod_autocomplete acCliente;

		protected mod_autocomplete acArticolo;

		protected System.Web.UI.WebControls.Label lblLega;

		protected System.Web.UI.WebControls.DropDownList ddlLega;

		protected System.Web.UI.WebControls.ObjectDataSource odsLega;

		protected System.Web.UI.WebControls.Label lblBaseAl;

		protected System.Web.UI.WebControls.TextBox txtBaseAl;

		protected System.Web.UI.WebControls.Label Label3;

		protected System.Web.UI.WebControls.Label lblExtraLega;

		protected System.Web.UI.WebControls.TextBox txtExtraLega;

		protected System.Web.UI.WebControls.Label Label2;

		protected System.Web.UI.WebControls.Label Label4;

		protected System.Web.UI.WebControls.Label lblImportoTot;

		protected System.Web.UI.WebControls.Label Label1;

		protected System.Web.UI.WebControls.Label Label5;

		protected System.Web.UI.WebControls.TextBox txtLotto;

		protected System.Web.UI.WebControls.Label Label7;

		protected System.Web.UI.WebControls.DropDownList ddlConsegna;

		protected System.Web.UI.WebControls.ObjectDataSource odsConsegna;

		protected System.Web.UI.WebControls.Label Label8;

		protected System.Web.UI.WebControls.TextBox txtNote;

		protected System.Web.UI.WebControls.Button btnNew;

		protected System.Web.UI.WebControls.Button btnReset;
		#endregion

		/// <summary>
		/// Builds a web service path from the serviceUrl setting. For example, a setting of "app"
		/// with method "GetList" gives "/app/WS_data.asmx/GetList".
		/// </summary>
		public string serviceUrl(string method)
		{
			return string.Format("/{0}/WS_data.asmx/{1}", memLayer.ML.confReadString("serviceUrl"), method);
		}

		#region module local events

		/// <summary>
		/// new search data available
		/// </summary>
		/// <remarks>
		/// triggered onApprove
		/// </remarks>
		public event EventHandler eh_newSearchData;

		/// <summary>
		/// New Quote requested
		/// </summary>
		public event EventHandler eh_newQuote;

		/// <summary>
		/// Reset filters
		/// </summary>
		public event EventHandler eh_reset;

		#endregion

		/// <summary>
		/// Runs only on the first load; the translated texts persist across postbacks.
		/// </summary>
		private void traduciObj()
		{
			acCliente.labelRicerca = traduci("acCliente");
			acArticolo.labelRicerca = traduci("acArticolo");
			lblLega.Text = traduci("acLega");
		}
	
		public string traduci(object lemma)
		{
			return user_std.UtSn.Traduci(lemma.ToString());
		}


		/// <summary>
		/// Autocomplete handlers are attached on every request because subscriptions are not kept
		/// across postbacks. The translation and the initial button check run only on the first
		/// load.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				traduciObj();
				checkBtnNew();

			}
			// gestiione eventi UI
			acCliente.eh_valSelezionato += new EventHandler(acCliente_eh_valSelezionato);
			acCliente.eh_reset += new EventHandler(acCliente_eh_reset);
			acArticolo.eh_valSelezionato += new EventHandler(acArticolo_eh_valSelezionato);
			acArticolo.eh_reset += new EventHandler(acArticolo_eh_reset);
		}

		private void acArticolo_eh_reset(object sender, EventArgs e)
		{
			salvaRicerca();
		}

		private void acArticolo_eh_valSelezionato(object sender, EventArgs e)
		{
			salvaRicerca();
		}

		private void acCliente_eh_reset(object sender, EventArgs e)
		{
			salvaRicerca();
		}

		private void acCliente_eh_valSelezionato(object sender, EventArgs e)
		{
			salvaRicerca();
		}

		/// <summary>
		/// Stores the current selection in session and rechecks btnNew. eh_newSearchData is raised
		/// only when something has subscribed to it.
		/// </summary>
		private void salvaRicerca()
		{
			memLayer.ML.setSessionVal("codClient", acCliente.valore);
			memLayer.ML.setSessionVal("CodItem", acArticolo.valore);
			memLayer.ML.setSessionVal("RawMat", ddlLega.SelectedValue);
			checkBtnNew();
			// emit new data available event
			if (eh_newSearchData != null)
			{
				eh_newSearchData(this, new EventArgs());
			}
		}

		/// <summary>
		/// Commas are turned into dots before converting. Empty or unparsable text yields 0 rather
		/// than an error.
		/// </summary>
		protected decimal RawMatCost
		{
			get
			{

				decimal tmp = 0;
				try
				{
					tmp += Convert.ToDecimal(txtBaseAl.Text.Replace(",", "."));
				}
				catch { }

				return tmp;
			}
		}

		protected decimal RawMatExtraCost
		{
			get
			{
				decimal tmp = 0;
				try
				{
					tmp += Convert.ToDecimal(txtExtraLega.Text.Replace(",", "."));
				}
				catch { }

				return tmp;
			}
		}

		/// <summary>
		/// Sum of the two cost properties, each already 0 when its text is unparsable. For example,
		/// base 2 and unparsable extra text give 2.
		/// </summary>
		protected decimal totale
		{
			get
			{
				decimal tot = 0;
				try
				{
					tot = RawMatCost + RawMatExtraCost;
				}
				catch { }

				return tot;
			}
		}

		protected void txtExtraLega_TextChanged(object sender, EventArgs e)
		{
			updateTot();
		}

		protected void txtBaseAl_TextChanged(object sender, EventArgs e)
		{
			updateTot();
		}

		/// <summary>
		/// Called from the cost TextChanged handlers, so the total label and btnNew state are
		/// refreshed together.
		/// </summary>
		private void updateTot()
		{
			lblImportoTot.Text = totale.ToString();
			checkBtnNew();
		}

		/// <summary>
		/// Required: client, item, ddlLega, base cost text, batch text and ddlConsegna. Extra cost
		/// and notes are optional. Only the presence of text is checked, so a non-numeric base cost
		/// still enables btnNew and is then saved as 0.
		/// </summary>
		private void checkBtnNew()
		{
			bool abled = true;
			if (acCliente.valore == "" || acArticolo.valore == "" || ddlLega.SelectedValue == "")
			{
				abled = false;
			}
			if (txtBaseAl.Text == "" || txtLotto.Text == "" || ddlConsegna.SelectedValue == "")
			{
				abled = false;
			}
			btnNew.Enabled = abled;
		}

		/// <summary>
		/// An unparsable batch quantity is sent as 0. If the insert throws, the error is logged and
		/// eh_newQuote is not raised.
		/// </summary>
		protected void btnNew_Click(object sender, EventArgs e)
		{
			int qta = 0;
			try
			{
				qta = Convert.ToInt32(txtLotto.Text.Trim());
			}
			catch { }

            // crea nuova quote
            QuoteList_QTableAdapter taQL = DtProxy.man.taQL;
			try
			{
				// create new quote
				taQL.insNew(
					"Q",
						acCliente.valore, acArticolo.valore, ddlLega.SelectedValue,
						RawMatCost, RawMatExtraCost,
						qta, ddlConsegna.SelectedValue,
						txtNote.Text.Trim(),
						user_std.UtSn.utente);

			}
			catch (Exception ex)
			{
				logger.lg.scriviLog(string.Format("Errore in creazione nuova quote: {0}{1}", Environment.NewLine, ex));
				return;
			}
			// emit new quote
			if (eh_newQuote != null)
			{
				eh_newQuote(this, new EventArgs());
			}
		}

		protected void txtLotto_TextChanged(object sender, EventArgs e)
		{
			checkBtnNew();
		}
		protected void txtConsegna_TextChanged(object sender, EventArgs e)
		{
			checkBtnNew();
		}

		/// <summary>
		/// Notes are not required, but the check still reruns on each change.
		/// </summary>
		protected void txtNote_TextChanged(object sender, EventArgs e)
		{
			checkBtnNew();
		}

		protected void ddlLega_SelectedIndexChanged(object sender, EventArgs e)
		{
			salvaRicerca();
		}

		protected void ddlConsegna_SelectedIndexChanged(object sender, EventArgs e)
		{
			checkBtnNew();
        }

        /// <summary>
        /// carica prompt con valori della quote selezionata
        /// </summary>
        /// <remarks>Viene utilizzata per lettura dati di creazione quote</remarks>
        public void loadSelData()
        {

            string qt = memLayer.ML.StringSessionObj("QuoteType");
            long cq = memLayer.ML.IntSessionObj("CodQuote");
            int qr = memLayer.ML.IntSessionObj("QuoteRev");
            // carica dt
            // carico dati
            QuoteList_QTableAdapter taQL = DtProxy.man.taQL;
            var qlRow = taQL.getByKey(qt, cq, qr).FirstOrDefault();
            // RawMats_Q
            QuoteRM_QTableAdapter taQRM = DtProxy.man.taQRM;
            var rmRow = taQRM.getByKey(qt, cq, qr, 1).FirstOrDefault();

            if (qlRow is object && rmRow is object)
            {
                acCliente.selezione = qlRow.CodClient;
                acCliente.valore = qlRow.CodClient;
                acArticolo.selezione = qlRow.CodItem;
                acArticolo.valore = qlRow.CodItem;
                ddlConsegna.SelectedValue = qlRow.CodInco;
                ddlLega.SelectedValue = qlRow.RawMat;
                txtLotto.Text = qlRow.BatchQty.ToString();
                txtNote.Text = qlRow.Note;

                txtBaseAl.Text = rmRow.RawMatCost.ToString();
                txtExtraLega.Text = rmRow.RawMatExtraCost.ToString();
            }

            salvaRicerca();
            checkBtnNew();
        }

        protected void btnReset_Click(object sender, EventArgs e)
		{
			// reset fields
			fullReset();
		}

		#region utility code
		// full reset, sale anche a monte
		/// <summary>
		/// Reset campi di input
		/// </summary>
		/// <remarks>Cancella TUTTO</remarks>

		private void fullReset()
		{
			acCliente.selezione = "";
			acCliente.valore = "";
			acArticolo.selezione = "";
			acArticolo.valore = "";
			ddlConsegna.SelectedValue = "";
			ddlLega.SelectedValue = "";
			txtLotto.Text = "";
			txtNote.Text = "";
			txtBaseAl.Text = "";
			txtExtraLega.Text = "";

			salvaRicerca();
			checkBtnNew();

			// emit reset
			if (eh_reset != null)
			{
				eh_reset(this, new EventArgs());
			}
		}

		#endregion


	}
}
