/*
 * Manages a grid of raw-material rows: new entries are typed into a text box, and existing rows
 * are edited in place with four rate fields shown as percentages. When a row enters edit mode,
 * grView_DataBound passes its values through percentuali.num2perc, and ods_Updating turns the
 * typed text back with perc2num before the data source saves it, so the two methods must stay in
 * step. The record count label combines the rows on the page with the total stored by
 * ods_Selected, which runs in the same request before grView_DataBound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using SteamWare;
using C2P;
using C2P_Data;
using C2P_Data.c2pDataSetTableAdapters;


namespace C2P.WebUserControls
{
    public partial class mod_RawMatMan : UserControl
    {
        #region Properties public

        /// <summary>
        /// Reads and writes the grid's own PageSize, so this control keeps no copy of the value.
        /// </summary>
        public int pageSize
        {
            get
            {
                return grView.PageSize;
            }
            set
            {
                grView.PageSize = value;
            }
        }

        #endregion

        #region Events

        protected void Page_Load()
        {
            if (!Page.IsPostBack)
            {
                txtNewVal.Text = "";
            }
        }

        /// <summary>
        /// Instance field, filled again by ods_Selected on each request that runs the select; a
        /// request without a select leaves it at 0.
        /// </summary>
        private int righeTotali;

        protected void ods_Selected(object sender, ObjectDataSourceStatusEventArgs e)
        {
            // righe trovate dalla select: il totale mostrato sotto la griglia
            righeTotali = ((System.Data.DataTable)e.ReturnValue).Rows.Count;
        }

        /// <summary>
        /// form row databound
        /// </summary>
        protected void grView_DataBound(object sender, EventArgs e)
        {
            if (grView.Rows.Count > 0)
            {
                #region traduco header

                LinkButton lbtCol;
                // Sortable headers hold a LinkButton as their first control; cells without one
                // throw on the cast and keep their text.
                foreach (System.Web.UI.WebControls.TableCell agr in grView.HeaderRow.Cells)
                {
                    try
                    {
                        lbtCol = (LinkButton)agr.Controls[0];
                        lbtCol.Text = traduci(lbtCol.Text);
                    }
                    catch
                    {
                    }
                }

                #endregion traduco header

                // The total is every row the select returned, whichever page is shown.
                lblNumRec.Text = string.Format("{0} ({1})", grView.Rows.Count, righeTotali);

                #region gestione valori in edit

                // EditIndex is -1 when no row is being edited.
                if (grView.EditIndex >= 0)
                {
                    try
                    {
                        TextBox txtProcYield = (TextBox)grView.Rows[grView.EditIndex].FindControl("txtProcYield");
                        TextBox txtCSR = (TextBox)grView.Rows[grView.EditIndex].FindControl("txtCSR");
                        TextBox txtSSR = (TextBox)grView.Rows[grView.EditIndex].FindControl("txtSSR");
                        TextBox txtSSVR = (TextBox)grView.Rows[grView.EditIndex].FindControl("txtSSVR");

                        // A missing text box or unparsable text jumps to the catch, which logs the
                        // error; all four conversions run before any text box is rewritten, so a
                        // failure leaves every field showing its bound text.
                        decimal valProcYield = percentuali.num2perc(txtProcYield.Text);
                        decimal valCSR = percentuali.num2perc(txtCSR.Text);
                        decimal valSSR = percentuali.num2perc(txtSSR.Text);
                        decimal valSSVR = percentuali.num2perc(txtSSVR.Text);

                        txtProcYield.Text = string.Format("{0:N2}", valProcYield);
                        txtCSR.Text = string.Format("{0:N2}", valCSR);
                        txtSSR.Text = string.Format("{0:N2}", valSSR);
                        txtSSVR.Text = string.Format("{0:N2}", valSSVR);
                    }
                    catch (Exception exc)
                    {
                        logger.lg.scriviLog(string.Format("{0}", exc), tipoLog.errore);
                    }
                }

                #endregion
            }
            else
            {
                lblNumRec.Text = "";
            }
        }

        /// <summary>
        /// evento di taglio riga in modifica--forza gestione controlli...
        /// </summary>
        protected void grView_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Keeps the selected row on the row being edited, so selection styling follows the
            // edit.
            grView.SelectedIndex = e.NewEditIndex;
        }

        public void resetSelezione()
        {
            // -1 clears the selection; the rebind then redraws the grid without it.
            grView.SelectedIndex = -1;
            grView.DataBind();
        }

        /// <summary>
        /// invoco metodo ins
        /// </summary>
        protected void lbtNew_Click(object sender, EventArgs e)
        {
            creaNuovo();
        }

        private void creaNuovo()
        {
            // Empty or whitespace-only input creates nothing.
            if (txtNewVal.Text.Trim() != "")
            {
                // Only after the insert is the trimmed value stored in session under
                // valoreCercato, and Response.Redirect ends this response so the page loads again
                // from scratch.
                DtProxy.man.taRMD.insertQuery(txtNewVal.Text.Trim());
                memLayer.ML.setSessionVal("valoreCercato", txtNewVal.Text.Trim());
                txtNewVal.Text = "";
                Response.Redirect(user_std.pagCorrente);
            }
        }

        #endregion Events

        protected void ods_Updating(object sender, ObjectDataSourceMethodEventArgs e)
        {
            // effettuo conversione da % a numero...
            e.InputParameters["ProcYield"] = percentuali.perc2num(e.InputParameters["ProcYield"].ToString());
            // The four keys must match the update method's parameter names; each gets the same
            // conversion back from the percentage text.
            e.InputParameters["CSR"] = percentuali.perc2num(e.InputParameters["CSR"].ToString());
            e.InputParameters["SSR"] = percentuali.perc2num(e.InputParameters["SSR"].ToString());
            e.InputParameters["SSVR"] = percentuali.perc2num(e.InputParameters["SSVR"].ToString());
        }
    }
}
