/*
 * Vocabulary grid where lemmas are listed, edited, inserted and created. The selected lemma is
 * published in the session under lemma_sel and announced through eh_selezioneValore. Every insert
 * or update calls DataWrap.DW.resetVocabolario and republishes the selection. Creating a lemma
 * from the text box also stores it as the search value and reloads the current page, while
 * resetSelezione clears the selection, rebinds the grid and raises eh_resetSelezione.
 */
using C2P_Data;
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using SteamWare;
using System.Web.UI.WebControls;
using System.Web.UI;


/// <summary>
/// modulo visualizza DataBase vocabolario
/// </summary>
/// <remarks></remarks>
public partial class mod_vocabolario : SteamWare.UserControl
{
    /// <summary>
    /// notifica variazione valore selezionato
    /// </summary>
    /// <remarks></remarks>
    public event EventHandler eh_selezioneValore;
    /// <summary>
    /// notifica reset valore selezionato
    /// </summary>
    /// <remarks></remarks>
    public event EventHandler eh_resetSelezione;

    /// <summary>
    /// take action onLoad
    /// </summary>
    /// <remarks></remarks>
    protected void Page_Load()
    {
        if (!this.Page.IsPostBack)
        {
            // set titolo artefatti
            btnNewLemma.Text = user_std.UtSn.Traduci("btnNewLemma");
            // Cleared only on the first load, so a postback keeps the text typed for
            // btnNewLemma_Click.
            txtNewLemma.Text = "";
        }
    }

    /// <summary>
    /// create new lemma
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    protected void btnNewLemma_Click(object sender, EventArgs e)
    {
        this.creaNuovoLemma();
    }
    private void creaNuovoLemma()
    {
        // Blank or space-only input creates nothing.
        if (this.txtNewLemma.Text.Trim() != "")
        {
            // memorizzo id nuovo lemma
            DataWrap.DW.creaNuovoLemmaVoc(this.txtNewLemma.Text.Trim());
            // Storing the new lemma as valoreCercato lets mod_ricercaGenerica show it in its
            // search box after the redirect, which is a first load.
            memLayer.ML.setSessionVal("valoreCercato", this.txtNewLemma.Text.Trim());
            this.txtNewLemma.Text = "";
            DataWrap.DW.resetVocabolario();
            // Redirecting to the current page ends this request and starts a fresh non-postback
            // load.
            Response.Redirect(SteamWare.user_std.pagCorrente);
        }
    }

    /// <summary>
    /// page size
    /// </summary>
    /// <returns></returns>
    /// <remarks></remarks>
    public int pageSize
    {
        get { return grView.PageSize; }
        set { grView.PageSize = value; }
    }
    private int righeTotali;

    /// <summary>
    /// Unlike mod_lemmiVocab, the select here returns a DataTable, so its row count is the total.
    /// </summary>
    protected void ods_Selected(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // righe trovate dalla select: il totale mostrato sotto la griglia
        righeTotali = ((System.Data.DataTable)e.ReturnValue).Rows.Count;
    }

    /// <summary>
    /// create header
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    protected void grView_DataBound(Object sender, EventArgs e)
    {
        if (grView.Rows.Count > 0)
        {
            // Header cells without a LinkButton as first control throw on the cast and keep their
            // text.
            foreach (System.Web.UI.WebControls.TableCell tc in grView.HeaderRow.Cells)
            {
                try
                {
                    System.Web.UI.WebControls.LinkButton lb;
                    lb = (System.Web.UI.WebControls.LinkButton)tc.Controls[0];
                    lb.Text = this.traduci(lb.Text);
                }
                catch
                {
                }
            }

            // Shows the rows on this page and the select total, e.g. 20 (137).
            this.lblNumRec.Text = string.Format("{0} ({1})", grView.Rows.Count, righeTotali);
        }
        else
        {
            this.lblNumRec.Text = "";
        }
    }
    /// <summary>
    /// on click reset mod.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        resetSelezione();
    }
    /// <summary>
    /// on click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    protected void grView_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.selezionatoValore();
    }
    /// <summary>
    /// seleziono il lemma
    /// </summary>
    /// <remarks></remarks>
    private void selezionatoValore()
    {
        // The second data key value of the selected row is stored, so the grid must declare at
        // least two DataKeyNames.
        memLayer.ML.setSessionVal("lemma_sel", this.grView.SelectedDataKey.Values[1]);
        if ((this.eh_selezioneValore != null))
        {
            eh_selezioneValore(this, new System.EventArgs());
        }
    }
    /// <summary>
    /// on RowEditing
    /// variazione criteri di ricerca negli edit Index
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    protected void grView_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Editing a row also selects it, so the same row's key is republished when ods_Updated
        // runs after the save.
        this.grView.SelectedIndex = e.NewEditIndex;
        this.selezionatoValore();
    }

    /// <summary>
    /// cancella cache del vocabolario in memoria
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    protected void ods_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // Runs after the data source saves an edit; the row selected at RowEditing is then
        // announced again.
        DataWrap.DW.resetVocabolario();
        // aggiorno la cache in memoria
        this.selezionatoValore();
    }

    /// <summary>
    /// reset lemma selezionato del vocabolario
    /// </summary>
    /// <remarks></remarks>
    public void resetSelezione()
    {
        memLayer.ML.emptySessionVal("lemma_sel");
        // An index of -1 clears the grid selection, and rebinding redraws the grid without the
        // highlighted row before listeners are told.
        this.grView.SelectedIndex = -1;
        this.grView.DataBind();
        if ((this.eh_resetSelezione != null))
        {
            eh_resetSelezione(this, new System.EventArgs());
        }

    }

    /// <summary>
    /// cancella cache del vocabolario in memoria
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    protected void ods_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // Same follow-up as after an update: reset, then republish the currently selected row.
        DataWrap.DW.resetVocabolario();
        // aggiorno la cache in memoria
        this.selezionatoValore();
    }
}
