/*
 * Manages plant records in a grid with the same row count, header translation, insert and reload
 * flow as the package list. It also changes how the Charge field is shown and saved: in the edit
 * row, the text is converted with num2perc and shown to two decimals. ods_Updating applies
 * perc2num to the submitted value before the update, so the two conversions work as a pair.
 */
namespace C2P.WebUserControls
{
    using System;
    using System.Web.UI.WebControls;

    public partial class mod_PlantsMan : SteamWare.UserControl
    {
        protected void Page_Load()
        {
            if (!this.Page.IsPostBack)
            {
                txtNewVal.Text = "";
            }
        }

        protected void lbtNew_Click(object sender, EventArgs e)
        {
            creaNuovo();
        }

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

        private int righeTotali;

        /// <summary>
        /// Saves the row count for grView_DataBound, which runs after this event on the same
        /// request.
        /// </summary>
        protected void ods_Selected(object sender, ObjectDataSourceStatusEventArgs e)
        {
            // righe trovate dalla select: il totale mostrato sotto la griglia
            righeTotali = ((System.Data.DataTable)e.ReturnValue).Rows.Count;
        }

        protected void grView_DataBound(object sender, EventArgs e)
        {
            if (grView.Rows.Count > 0)
            {
                foreach (TableCell cell in grView.HeaderRow.Cells)
                {
                    try
                    {
                        LinkButton lnkSorting = (LinkButton)cell.Controls[0];
                        lnkSorting.Text = traduci(lnkSorting.Text);
                    }
                    catch
                    {
                    }
                }
                lblNumRec.Text = $"{grView.Rows.Count} ({righeTotali})";
                // controllo modifica
                if (grView.EditIndex >= 0)
                {
                    // correzione perc display (cifre intere graziene)
                    try
                    {
                        TextBox txtCharge = (TextBox)grView.Rows[grView.EditIndex].FindControl("txtCharge");
                        decimal oldVal = SteamWare.percentuali.num2perc(txtCharge.Text);
                        txtCharge.Text = $"{oldVal:N2}";
                    }
                    catch (Exception exc)
                    {
                        SteamWare.logger.lg.scriviLog($"{exc}");
                    }
                }
            }
            else
            {
                lblNumRec.Text = "";
            }
        }

        protected void grView_RowEditing(object sender, GridViewEditEventArgs e)
        {
            grView.SelectedIndex = e.NewEditIndex;
        }

        public void resetSelezione()
        {
            grView.SelectedIndex = -1;
            grView.DataBind();
        }

        /// <summary>
        /// Blank input inserts nothing; otherwise the trimmed text is passed as both names with 0,
        /// saved in "valoreCercato", and the page reloads.
        /// </summary>
        private void creaNuovo()
        {
            if (txtNewVal.Text.Trim() != "")
            {
                var taT = C2P_Data.DtProxy.man.taPlant;
                taT.insertQuery(txtNewVal.Text.Trim(), txtNewVal.Text.Trim(), 0);
                SteamWare.memLayer.ML.setSessionVal("valoreCercato", txtNewVal.Text.Trim());
                txtNewVal.Text = "";
                Response.Redirect(SteamWare.user_std.pagCorrente);
            }
        }

        /// <summary>
        /// Converts the edited Charge text back with perc2num before the data source updates the
        /// row, reversing what grView_DataBound did for display.
        /// </summary>
        protected void ods_Updating(object sender, ObjectDataSourceMethodEventArgs e)
        {
            // fix updating Charge float perc
            e.InputParameters["Charge"] = SteamWare.percentuali.perc2num(e.InputParameters["Charge"].ToString());
        }
    }
}
