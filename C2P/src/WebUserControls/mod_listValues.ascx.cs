/*
 * Lists values in grView and lets the user add new entries for the table chosen in ddlTable. The
 * insert panel divInsert opens only after a real table is chosen. Its table name is copied from
 * the dropdown, and a successful insert rebinds the grid. Header captions are translated after
 * each bind, and an estimated record count is shown.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;

namespace C2P.WebUserControls
{
    public partial class mod_listValues : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                lbShowNew.Enabled = true;
                lblBtnShowNew.Text = traduci("btnNewListVal");
                divInsert.Visible = false;
            }
        }
        /// <summary>
        /// Passes straight through to grView.PageSize, which the record estimate also uses.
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
        public string traduci(string lemma)
        {
            return SteamWare.user_std.UtSn.Traduci(lemma);
        }

        private void doUpdate()
        {
        }

        protected void btnReset_Click(object sender, EventArgs e)
        {
            grView.SelectedIndex = -1;
        }

        /// <summary>
        /// Index 0 is the default entry, so the toggle does nothing until a table is chosen. The
        /// button caption changes together with the panel.
        /// </summary>
        protected void btnShowInsert(object sender, EventArgs e)
        {
            // se ho selezionato valore valido in ddlTable, cambio lo stato della sezione divInsert
            if (ddlTable.SelectedIndex > 0)
            {
                divInsert.Visible = !divInsert.Visible;
                if (divInsert.Visible)
                {
                    lblBtnShowNew.Text = traduci("btnHideNewListVal");
                    txtTableName.Text = ddlTable.SelectedValue;
                }
                else
                {
                    lblBtnShowNew.Text = traduci("btnNewListVal");
                }
            }
        }


        /// <summary>
        /// Header cells whose first control is not a LinkButton throw on the cast and are skipped.
        /// </summary>
        protected void grView_DataBound(object sender, EventArgs e)
        {
            if (grView.Rows.Count > 0)
            {
                // traduco etichette
                foreach (TableCell cell in grView.HeaderRow.Cells)
                {
                    try
                    {
                        LinkButton linkButton = (LinkButton)cell.Controls[0];
                        linkButton.Text = traduci(linkButton.Text);
                    }
                    catch { }
                }

                // calcolo numero record
                int stimaRec = grView.Rows.Count + grView.PageSize * (grView.PageCount - 1);
                // The estimate assumes every other page is full. Example: with PageSize 10,
                // PageCount 3 and 10 rows shown, it gives 10 + 10*2 = 30, while the true total may
                // be anywhere from 21 to 30.
                lblNumRec.Text = string.Format("{0} records of ~ {1}", grView.Rows.Count, stimaRec);
            }
            else
                lblNumRec.Text = "";
        }

        /// <summary>
        /// Choosing the default entry closes the panel. Choosing any other entry refreshes
        /// txtTableName, even while the panel is closed.
        /// </summary>
        protected void ddlTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // se seleziono elemento default (0), va in auto-close
            if (ddlTable.SelectedIndex == 0)
            {
                lblBtnShowNew.Text = traduci("btnNewListVal");
                divInsert.Visible = false;
            }
            else
            {
                txtTableName.Text = ddlTable.SelectedValue;
            }
        }

        /// <summary>
        /// The same trimmed value is sent for both value arguments, together with a fixed 999.
        /// Rebinding makes the new row appear immediately.
        /// </summary>
        protected void btnDoInsert_Click(object sender, EventArgs e)
        {
            // inserimento dati
            C2P_Data.DtProxy.man.taListVal.insertQuery(
                txtTableName.Text.Trim(),
                txtFieldName.Text.Trim(),
                txtvalue.Text.Trim(),
                txtvalue.Text.Trim(),
                999);
            grView.DataBind();
        }
    }
}
