using C2P_Data;
using SteamWare;
using static SteamWare.logger;
using static SteamWare.memLayer;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C2P.WebUserControls
{
    public partial class mod_AgentsMan : SteamWare.UserControl
    {
        protected void Page_Load()
        {
            if (!Page.IsPostBack)
            {
                txtNewVal.Text = "";
                // azzera il campo...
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

        protected void ods_Selected(object sender, ObjectDataSourceStatusEventArgs e)
        {
            // righe trovate dalla select: il totale mostrato sotto la griglia
            righeTotali = ((System.Data.DataTable)e.ReturnValue).Rows.Count;
        }

        /// <summary>
        /// Header link texts are translated after binding; cells without a LinkButton throw on the
        /// cast and are skipped.
        /// </summary>
        protected void grView_DataBound(object sender, EventArgs e)
        {
            // traduco eventuali elementi specifici HEADER
            if (grView.Rows.Count > 0)
            {
                LinkButton myLink;
                foreach (TableCell cl in grView.HeaderRow.Cells)
                {
                    try
                    {
                        myLink = (LinkButton)cl.Controls[0];
                        myLink.Text = traduci(myLink.Text);
                    }
                    catch
                    { }
                }
                // label sul totale record...
                lblNumRec.Text = string.Format("{0} ({1})", grView.Rows.Count, righeTotali);
            }
            else
            {
                lblNumRec.Text = "";
            }
        }

        /// <summary>
        /// Editing a row also selects it so the selected style follows the row being edited.
        /// </summary>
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
        /// Empty or blank input does nothing. A new agent gets "-" for both types and 0 percent, the
        /// searched value is set to the new name, and the redirect reloads the page so the grid
        /// shows it.
        /// </summary>
        private void creaNuovo()
        {
            if(txtNewVal.Text.Trim() != "")
            {
                var ta = DtProxy.man.taAgent;
                string newVal = txtNewVal.Text.Trim();
                string impType = "-";
                string prodType = "-";
                decimal perc = 0;
                ta.insertQuery(newVal, impType, prodType, perc);
                ML.setSessionVal("valoreCercato", txtNewVal.Text.Trim());
                txtNewVal.Text = "";
                // richiamo la pagina...
                Response.Redirect(user_std.pagCorrente);
            }
        }

        /// <summary>
        /// Verifica se due valori sono equivalenti...
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <returns></returns>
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
            { }
            return answ;
        }

    }
}
