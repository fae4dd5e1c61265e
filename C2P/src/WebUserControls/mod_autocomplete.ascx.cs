using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;
using static SteamWare.memLayer;

namespace C2P.WebUserControls
{
	public partial class mod_autocomplete : System.Web.UI.UserControl
	{

		/// <summary>
		/// Emetto evento di chiamata data ritorno valore selezionato
		/// </summary>
		public event EventHandler eh_valSelezionato;
		/// <summary>
		/// Emetto evento di reset
		/// </summary>
		public event EventHandler eh_reset;

		public string placeholder
        {
			get;
			set;
        }
        #region riproposizione UniqueID sostituendo $ con _
        /// <summary>
        /// Session key prefix built from the UniqueID with $ replaced by _ and the ctl00_/ctl01_
        /// parts removed, so each instance keeps its own stored selection.
        /// </summary>
        public string uid
		{

			get
			{
				return this.UniqueID.Replace("$", "_").Replace("ctl00_", "").Replace("ctl01_", "");
			}
		}
		#endregion
		
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				defaultVal = "";
				txtSel.Attributes["placeholder"] = placeholder;
						}
		}


		 public string traduci(object lemma)
		{
			return user_std.UtSn.Traduci(lemma.ToString());
		}
       
		/// <summary>
		/// Se pulisco, pulisco da memoria anche web
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void txtSel_TextChanged(object sender, EventArgs e)
		{
			// Emptying the text also resets the key and the session value to defaultVal, so the
			// two fields stay consistent before listeners are told.
			if (txtSel.Text.Trim() == "")
			{
				hiddenFieldID.Text = defaultVal;
				_valore = defaultVal;
			}

			if (eh_valSelezionato != null)
			{
				eh_valSelezionato(this, new EventArgs());
			}
		}


		/// <summary>
		/// Intercetto la variazione HiddenField e memorizzo la selezione
		/// in modo da chiamare DataBind e aggiornare le info...
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void hiddenFieldID_TextChanged(object sender, EventArgs e)
		{
			salvaSelezione();
		}

		protected string _valore
		{
			get
			{
				return ML.StringSessionObj(uid + "_sel");
			}
			set
			{
				ML.setSessionVal(uid + "_sel", value);
			}
		}

		protected void btnPost_Click(object sender, EventArgs e)
		{
			salvaSelezione();
		}

		/// <summary>
		/// The hidden key field is copied to session before the event fires, so handlers read the
		/// new selection.
		/// </summary>
		private void salvaSelezione()
		{
			// serve per fare postback in caso di enter, cosi risolvo il problema...
			_valore = hiddenFieldID.Text;

			// evento post-selezione
			if (eh_valSelezionato != null)
			{
				eh_valSelezionato(this, new EventArgs());
			}
		}

		/// <summary>
		/// Imposta (o restituisce) valore selezionato
		/// </summary>
		public string valore
		{
			// Returns the key if it is set, otherwise the typed text, so free text works when
			// nothing was picked from the list.
			get 
			{
				string answ = "";
				// determino se annullata...
				try
				{
					answ = hiddenFieldID.Text;
				}
				catch
				{
					answ = txtSel.Text.Trim();
				}
				if (answ == "")
				{

					answ = txtSel.Text.Trim();
				}
				return answ;
			}
			set 
			{
				hiddenFieldID.Text = value;
				// Setting the value also sets the shown label to the same text.
				selezione = value;
			}
		}

		/// <summary>
		/// Imposta (o restituisce) etichetta selezione
		/// </summary>
		public string selezione
		{
			get
			{
				return txtSel.Text;
			}
			set
			{
				txtSel.Text = value;
			}
		}

		public string labelRicerca
		{
			set
			{
				lblField.Text = value;
			}
		}

		public string labelRicercaTrad
		{
			set
			{
				lblField.Text = traduci(value);
			}
		}

		public int minCharAutocomplete
		{
			get 
			{
				// Throws if the field holds text that is not an integer.
				return Convert.ToInt32(txtMinCharAutoCom.Text);
			}
			set 
			{
				txtMinCharAutoCom.Text = value.ToString();
				
			}
		}

		public string 
			ServicePath
		{
			get
			{
				return txtServiceUrl.Text;
			}
			set
			{
				txtServiceUrl.Text = value;
			}
		}

		/// <summary>
		/// Only false has an effect: the key box is shrunk to zero width. True does not restore its
		/// width.
		/// </summary>
		public bool showKey
		{
			set
			{
				if (!value)
				{
					hiddenFieldID.Width = Unit.Pixel(0);
				}
			}
		}

		/// <summary>
		/// impostazione tooltip campo testo...
		/// </summary>
		public string toolTip
		{
			set
			{
				txtSel.ToolTip = value;
			}
		}

		public int textEmWidht
		{
			set
			{
				txtSel.Width = Unit.Parse(string.Format("{0}em", value));
			}
		}

		public int textEmPerc
		{
			set
			{
				txtSel.Width = Unit.Parse(string.Format("{0}%", value));
			}
		}

		public void setFocus()
		{
			txtSel.Focus();
		}

		/// <summary>
		/// imposta e restituisce contextKey del campo txtSel
		/// </summary>
		public string contextKey
		{
			get
			{
				return txtSel.Attributes["contextKey"];
			}
			set
			{
				txtSel.Attributes["contextKey"] = value;
			}
		}

		/// <summary>
		/// setta il TabIndex del campo testo...
		/// </summary>
		public short TabIndex
		{
			set
			{
				txtSel.TabIndex = value;
			}
		}

		/// <summary>
		/// Valore di default
		/// </summary>
		public string defaultVal
		{
			get;
			set;
		}

		/// <summary>
		/// resetta txtSel e hiddenFieldID
		/// </summary>
		public void doReset()
		{
			txtSel.Text = "";
			hiddenFieldID.Text = defaultVal;
			_valore = defaultVal;
		}

		protected void lnkReset_Click(object sender, EventArgs e)
		{
			doReset();
			if (eh_reset != null)
			{
				eh_reset(this, new EventArgs());
			}
		}

		/// <summary>
		/// Larghezza label - per allineamento oggetti
		/// </summary>
		public Unit labelWidth
		{
			set
			{
				lblField.Width = value;
			}
		}

		protected void btnSearch_Click(object sender, EventArgs e)
		{
			salvaSelezione();
		}
	}
}
