/*
 * Rows-per-page box that keeps its number in the session under numRowPag, shared by every page
 * using this control. It raises eh_newNum when the user changes it, and the host page then copies
 * the number to its grid.
 */
using SteamWare;
using System;
using System.Web;
using System.Web.UI;

/// <summary>
/// modulo stato inserito x selezione righe da mostrare per pagina
/// </summary>
/// <remarks></remarks>
public partial class mod_righePag : System.Web.UI.UserControl
{
    /// <summary>
    /// evento di variazione numero di righe
    /// </summary>
    /// <remarks></remarks>
    public event EventHandler eh_newNum;

    /// <summary>
    /// Page_Load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            this.numRowReq = this.numRowPag;
        }
    }

    public string traduci(string lemma)
    {
        return user_std.UtSn.Traduci(lemma);
    }

    protected void txtNumRighe_TextChanged(object sender, EventArgs e)
    {
        // Saving also rewrites the box with the parsed value before the host copies it to its
        // grid.
        this.numRowPag = this.numRowReq;
        if ((this.eh_newNum != null))
        {
            eh_newNum(this, new System.EventArgs());

        }
    }

    public int numRowPag
    {
        get
        {
            // Falls back to 10 when the session read throws.
            int ret = 10;
            try
            {
                ret = memLayer.ML.IntSessionObj("numRowPag");

            }
            catch (Exception exc)
            {
                ret = 10;
            }
            return ret;
        }
        set
        {
            memLayer.ML.setSessionVal("numRowPag", value);
            // Keeps the box in step with the stored value.
            numRowReq = value;
        }
    }

    protected int numRowReq
    {
        get
        {
            // Text 25 gives 25; text abc keeps the session value; text 0 gives the session value
            // and writes it back into the box.
            int ret = numRowPag;
            try
            {
                ret = Convert.ToInt32(this.txtNumRighe.Text.Trim());
                if (ret == 0)
                {
                    ret = numRowPag;
                    this.txtNumRighe.Text = ret.ToString();
                }
            }
            catch (Exception exc)
            {
            }
            return ret;
        }
        set
        {
            this.txtNumRighe.Text = value.ToString();
        }
    }
}
