/*
 * Shows a pageable grid of utility rows with translated headers and a "shown (total)" row count.
 * The ObjectDataSource's Selected event stores the full row count before the grid's DataBound
 * event prints it. The "new" link fills in missing rows through the adapter and reloads the
 * current page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using C2P_Data;

namespace C2P.WebUserControls
{
    public partial class mod_Utilities : SteamWare.UserControl
    {
        protected void Page_Load()
        {

        }

        protected void lbtNew_Click(object sender, EventArgs e)
        {
            creaNuovo();
        }

        /// <summary>
        /// Pass-through to the grid's page size, so the host page can set how many rows appear per
        /// page.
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

        /// <summary>
        /// Written in ods_Selected and read in grView_DataBound during the same bind. It holds no
        /// value across requests.
        /// </summary>
        private int righeTotali;

        /// <summary>
        /// The cast assumes the select method returns a DataTable.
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
                // check traduz intestazioni
                foreach (TableCell cH in grView.HeaderRow.Cells)
                {
                    try
                    {
                        // Only sortable headers hold a LinkButton as their first control. Other
                        // headers throw on the cast and are skipped untranslated.
                        LinkButton lbtTMP = (LinkButton)cH.Controls[0];
                        lbtTMP.Text = traduci(lbtTMP.Text);
                    }
                    catch
                    {
                        ;
                    }
                }
                // stampa n°rec.
                lblNumRec.Text = string.Format("{0} ({1})", grView.Rows.Count, righeTotali);
            }
            else
            {
                lblNumRec.Text = "";
            }
        }

        protected void grView_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // The row being edited is also selected, so selection styling follows the edited row.
            grView.SelectedIndex = e.NewEditIndex;
        }

        /// <summary>
        /// Clears the selection and rebinds, so the grid drops any highlight.
        /// </summary>
        public void resetSelezione()
        {
            grView.SelectedIndex = -1;
            grView.DataBind();
        }

        /// <summary>
        /// Lets the adapter insert the missing rows, then redirects to the current page so the grid
        /// reloads with them.
        /// </summary>
        private void creaNuovo()
        {
            DtProxy.man.taUtils.insMissing();
            Response.Redirect(SteamWare.user_std.pagCorrente);
        }

        /// <summary>
        /// Compares the string forms of the two values, so 5 and "5" are equal. If either value is
        /// null, ToString throws, the exception is swallowed, and the result is false.
        /// </summary>
        public bool checkValEq(object val1, object val2)
        {
            bool answ = false;
            try
            {
                if (val1.ToString() == val2.ToString())
                {
                    answ = true;
                }
            }
            catch
            {
            }
            return answ;
        }
    }
}
