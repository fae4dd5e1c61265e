/*
 * Manages a list of package records in a grid. ods_Selected saves the number of rows the select
 * returned, and grView_DataBound, which runs after it, shows that number next to the page's row
 * count and translates the sortable headers. A new record is inserted from the text box, its text
 * is remembered in session, and the current page is reloaded.
 */
namespace C2P.WebUserControls
{
    using System;

    public partial class mod_PackageMan : SteamWare.UserControl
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
        protected void ods_Selected(object sender, System.Web.UI.WebControls.ObjectDataSourceStatusEventArgs e)
        {
            // righe trovate dalla select: il totale mostrato sotto la griglia
            righeTotali = ((System.Data.DataTable)e.ReturnValue).Rows.Count;
        }

        protected void grView_DataBound(object sender, EventArgs e)
        {
            if (grView.Rows.Count > 0)
            {
                foreach (System.Web.UI.WebControls.TableCell cell in grView.HeaderRow.Cells)
                {
                    // Header cells without a sort LinkButton fail the cast or index and are left
                    // untranslated.
                    try
                    {
                        System.Web.UI.WebControls.LinkButton lnkSorting = (System.Web.UI.WebControls.LinkButton)cell.Controls[0];
                        lnkSorting.Text = traduci(lnkSorting.Text);
                    }
                    catch
                    {
                    }
                }
                // Shows the rows on this page followed by the select's total, for example "10
                // (42)".
                lblNumRec.Text = $"{grView.Rows.Count} ({righeTotali})";
            }
            else
            {
                lblNumRec.Text = "";
            }
        }

        protected void grView_RowEditing(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e)
        {
            grView.SelectedIndex = e.NewEditIndex;
        }

        public void resetSelezione()
        {
            grView.SelectedIndex = -1;
            grView.DataBind();
        }

        private void creaNuovo()
        {
            // The trimmed text is passed as both of the first two arguments, followed by 0 and
            // this value of 1; blank input inserts nothing.
            int Num = 1;
            if (txtNewVal.Text.Trim() != "")
            {
                var taT = C2P_Data.DtProxy.man.taPD;
                taT.insertQuery(txtNewVal.Text.Trim(), txtNewVal.Text.Trim(), 0, Num);
                SteamWare.memLayer.ML.setSessionVal("valoreCercato", txtNewVal.Text.Trim());
                txtNewVal.Text = "";
                // The redirect reloads the page with the new value saved in "valoreCercato".
                Response.Redirect(SteamWare.user_std.pagCorrente);
            }
        }
    }
}
