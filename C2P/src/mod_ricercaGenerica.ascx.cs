/*
 * Search box that stores its trimmed text in the session under valoreCercato. It raises
 * eh_nuovaRicerca when the text changes, when the search button is pressed or when the reset link
 * clears it. On a first load it refills the box from that session value, so the last search
 * carries over between pages. mod_vocabolario also writes this key after creating a lemma.
 */
using System;
using SteamWare;

// mod_ricercaGenerica: modulo standard per la ricerca di un valore
/// <summary>
/// ricerca di matricole previsti
/// </summary>
/// <remarks></remarks>
public partial class mod_ricercaGenerica : UserControl
{
	/// <summary>
	/// cerca matricole
	/// </summary>
	/// <remarks></remarks>
	// search Matricola
	protected bool _cercaMatricole;
	/// <summary>
	/// cerca username
	/// </summary>
	/// <remarks></remarks>
	// search Username
	protected bool _cercaUsername;
	/// <summary>
	/// cerca modelli
	/// </summary>
	/// <remarks></remarks>
	// search Modelli
	protected bool _cercaModelli;
	/// <summary>
	/// cerca magazzino
	/// </summary>
	/// <remarks></remarks>
	protected bool _cercaMag;
	/// <summary>
	/// lancio evento su nuova ricerca
	/// </summary>
	/// <remarks></remarks>
	public event EventHandler eh_nuovaRicerca;

	/// <summary>
	/// Page_Load
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	/// <remarks></remarks>
	protected void Page_Load(object sender, EventArgs e)
	{

		this.updateText();
	}
	/// <summary>
	/// input cambiato
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	/// <remarks></remarks>
	protected void txtCerca_TextChanged(object sender, EventArgs e)
	{
		this.salvaCerca();
	}
	/// <summary>
	/// reset pulito
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	/// <remarks></remarks>
	protected void lnkReset_Click(object sender, EventArgs e)
	{
		// Clearing the box before saving makes salvaCerca drop the session value instead of
		// keeping the old search.
		this.txtCerca.Text = "";
		this.salvaCerca();
	}
	/// <summary>
	/// avvio ricerca
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	/// <remarks></remarks>
	protected void btnCerca_Click(object sender, EventArgs e)
	{
		this.salvaCerca();
	}

	/// <summary>
	/// Reads are trimmed, so text of only spaces counts as empty.
	/// </summary>
	protected string testoRicerca
	{
		get { return this.txtCerca.Text.Trim(); }
		set { this.txtCerca.Text = value; }
	}

	/// <summary>
	/// salva parametri ricerca in sessione
	/// </summary>
	/// <remarks></remarks>
	protected void salvaCerca()
	{
		// An empty search removes the key rather than storing an empty string.
		if (testoRicerca == "")
		{
			memLayer.ML.emptySessionVal("valoreCercato");
		}
		else
		{
			memLayer.ML.setSessionVal("valoreCercato", testoRicerca);
		}
		// Raised after the session is written, so a subscriber reading valoreCercato sees the new
		// value.
		if (this.eh_nuovaRicerca != null)
		{
			eh_nuovaRicerca(this, new System.EventArgs());
		}
	}

	/// <summary>
	/// aggiorno testo
	/// </summary>
	/// <remarks></remarks>
	public void updateText()
	{
		// Only on a first load: on a postback the box already holds what the user posted, which
		// must not be overwritten.
		if (memLayer.ML.StringSessionObj("valoreCercato") != "" && !this.Page.IsPostBack)
		{
			this.testoRicerca = memLayer.ML.StringSessionObj("valoreCercato");
		}
	}
}
