/*
 * Drives the quote header form: it switches the FormView between read-only, edit and insert modes
 * and tells the host page about changes through eh_update. Inserts bypass the data source. The
 * Inserting handler cancels the data source's own insert and creates the quote itself, then
 * redirects to the new quote's page. Dropdowns and the extra-cost box are preset from the
 * "CodItem" and "RawMat" query string values. The Updating handler fills in defaults before the
 * data source saves.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using C2P_Data;
using SteamWare;

namespace C2P.WebUserControls
{
    public partial class mod_S_Header : SteamWare.UserControl
    {
        /// <summary>
        /// Set by the host page. editEnabled is true only for values below 2, so 0, 1 and negatives
        /// allow editing.
        /// </summary>
        public int IdxQS { get; set; }

        public bool editEnabled
        {
            get
            {
                return IdxQS < 2;
            }
        }

        /// <summary>
        /// Builds the path the client script calls. With serviceUrl set to "x" and method
        /// "Clients", the result is "/x/WS_data.asmx/Clients".
        /// </summary>
        public string serviceUrl(string method)
        {
            return string.Format("/{0}/WS_data.asmx/{1}", SteamWare.memLayer.ML.confReadString("serviceUrl"), method);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised after a successful update and whenever the form goes back to read-only, so the
        /// host can refresh its other sections.
        /// </summary>
        public event EventHandler eh_update;

        /// <summary>
        /// Any mode other than ReadOnly, including Insert, switches to ReadOnly. Only ReadOnly
        /// switches to Edit.
        /// </summary>
        public void toggleMode()
        {
            if (frmView.CurrentMode == FormViewMode.ReadOnly)
            {
                frmView.ChangeMode(FormViewMode.Edit);
            }
            else
            {
                frmView.ChangeMode(FormViewMode.ReadOnly);
            }
        }

        public bool isEditing
        {
            get
            {
                if (frmView.CurrentMode == FormViewMode.Edit)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public void setInsertMode()
        {
            frmView.ChangeMode(FormViewMode.Insert);
        }

        protected void odsQuotes_Updated(object sender, ObjectDataSourceStatusEventArgs e)
        {
            if (eh_update != null)
            {
                eh_update(this, new EventArgs());
            }
        }

        /// <summary>
        /// The data source insert is cancelled, and the row is created through insertNew. The last
        /// quote is read first so the new quote's code can be compared with it.
        /// </summary>
        protected void odsQuotes_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
        {
            e.Cancel = true;
            // Reading index 0 requires at least one quote to exist. On an empty table this throws
            // before the try block, so none of the error labels is set.
            DS_Quotes.QuoteFull_QRow rigaOldQ = DtProxy.man.taQFQ.getLast()[0];
            string quoteType = e.InputParameters["QuoteType"].ToString();
            // Client and item come from configuration, not from the form. Every quote created here
            // starts with those default codes.
            string codClient = SteamWare.memLayer.ML.confReadString("defaultCodClient"); // codClient fittizio
            string codItem = SteamWare.memLayer.ML.confReadString("defaultCodItem"); // codArticolo fittizio
            string codItemGroup = e.InputParameters["CodItemGroup"].ToString();
            string rawMat = e.InputParameters["RawMat"].ToString();
            // Convert.ToDecimal and Convert.ToInt32 turn a null parameter into 0. A missing cost
            // or quantity is therefore saved as zero rather than rejected.
            decimal rawMatCost = Convert.ToDecimal(e.InputParameters["RawMatCost"]);
            decimal rawMatExtraCost = Convert.ToDecimal(e.InputParameters["RawMatExtraCost"]);
            int batchQty = Convert.ToInt32(e.InputParameters["BatchQty"]);
            string codInco = e.InputParameters["CodInco"].ToString();
            // A missing note is saved as "-". The Updating handler applies the same default.
            string note = e.InputParameters["Note"] == null ? "-" : e.InputParameters["Note"].ToString();
            try
            {
                DS_Quotes.QuoteFull_QRow rigaQ = DtProxy.man.taQFQ.insertNew(
                    quoteType,
                    codClient,
                    codItem,
                    codItemGroup,
                    rawMat,
                    rawMatCost,
                    rawMatExtraCost,
                    batchQty,
                    codInco,
                    note,
                    SteamWare.user_std.UtSn.utente)[0];
                if (rigaQ != null)
                {
                    // A different CodQuote than the last existing one shows that a new quote was
                    // really created. An unchanged code is reported as ERR-SIM-003 instead of
                    // redirecting.
                    if (rigaOldQ.CodQuote != rigaQ.CodQuote)
                    {
                        // Opens the new quote through its three key values.
                        Response.Redirect(string.Format("Quote?QuoteType={0}&CodQuote={1}&QuoteRev={2}",
                        rigaQ.QuoteType,
                        rigaQ.CodQuote,
                        rigaQ.QuoteRev));
                    }
                    else
                    {
                        lblError.Text = traduci("[ERR-SIM-003]");
                    }
                }
                else
                {
                    lblError.Text = traduci("[ERR-SIM-002]");
                }
            }
            catch
            {
                lblError.Text = traduci("[ERR-SIM-001]");
            }
            // Reached on every error path. The label is shown and the form is put back in Insert
            // mode, so the user can correct the values and retry.
            lblError.Visible = true;
            setInsertMode();
        }

        /// <summary>
        /// The "CodItem" query string value, or "" when it is absent: calling ToString on the
        /// missing null value throws, and the empty catch swallows it.
        /// </summary>
        protected string CodItem
        {
            get
            {
                string valoreRitorno = "";
                try
                {
                    valoreRitorno = Request.QueryString["CodItem"].ToString();
                }
                catch
                {
                }
                return valoreRitorno;
            }
        }

        /// <summary>
        /// The "RawMat" query string value, or "" when absent, read the same way as CodItem.
        /// </summary>
        protected string RawMat
        {
            get
            {
                string valoreRitorno = "";
                try
                {
                    valoreRitorno = Request.QueryString["RawMat"].ToString();
                }
                catch
                {
                }
                return valoreRitorno;
            }
        }

        protected void ddlProducts_DataBound(object sender, EventArgs e)
        {
            //toppe x pre-scegliere il menù a tendina 
            DropDownList ddlProducts = (DropDownList)sender;
            // la lista ha i gruppi prodotto: si sceglie quello dell'articolo
            string prodotto = new C2P_Data.c2pDataSetTableAdapters.ItemsTableAdapter().getGroup(CodItem);
            // The dropdown lists product groups, so the item's group is looked up first. If that
            // group is not in the list, the default selection stays.
            if (ddlProducts.Items.FindByValue(prodotto) != null)
            {
                ddlProducts.SelectedIndex = ddlProducts.Items.IndexOf(ddlProducts.Items.FindByValue(prodotto));
            }
        }

        protected void ddlRawMat_DataBound(object sender, EventArgs e)
        {
            //toppe x pre-scegliere il menù a tendina 
            DropDownList ddlRawMat = (DropDownList)sender;
            // Preselects the raw material from the query string. An absent or unknown value leaves
            // the default selection.
            if (ddlRawMat.Items.FindByValue(RawMat) != null)
            {
                ddlRawMat.SelectedIndex = ddlRawMat.Items.IndexOf(ddlRawMat.Items.FindByValue(RawMat));
            }
        }

        /// <summary>
        /// Leaving Edit or Insert for ReadOnly notifies the host the same way a completed update
        /// does.
        /// </summary>
        protected void frmView_ModeChanged(object sender, EventArgs e)
        {
            if (frmView.CurrentMode == FormViewMode.ReadOnly)
            {
                if (eh_update != null)
                {
                    eh_update(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Fills the extra-cost box from the query string raw material. When no matching row
        /// exists, the box is left empty.
        /// </summary>
        protected void txtRawMatExtraCost_DataBinding(object sender, EventArgs e)
        {
            TextBox txtSrc = (TextBox)sender;
            using (var tblRMD = DtProxy.man.taRMD.getByKey(RawMat))
            {
                txtSrc.Text = tblRMD.Count > 0 ? tblRMD[0].ExtraMatCost.ToString() : "";
            }
        }

        protected void ddlRawMat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes the extra cost when the user picks another raw material. Unlike the
            // DataBinding handler, this reads row 0 without checking the count, so a material with
            // no row throws.
            TextBox txtTgt = (TextBox)frmView.FindControl("txtRawMatExtraCost");
            DropDownList ddlSrc = (DropDownList)sender;
            using (var tblRMD = DtProxy.man.taRMD.getByKey(ddlSrc.SelectedValue))
            {
                txtTgt.Text = tblRMD[0].ExtraMatCost.ToString();
            }
        }

        /// <summary>
        /// Normalises parameters before the data source saves. An "OK" result forces KoReason to
        /// "NA". An empty or missing note becomes "-", and a missing Agente becomes "". A null
        /// OfferResult throws at the ToString call.
        /// </summary>
        protected void odsQuotes_Updating(object sender, ObjectDataSourceMethodEventArgs e)
        {
            if (e.InputParameters["OfferResult"].ToString() == "OK")
            {
                e.InputParameters["KoReason"] = "NA";
            }
            if (e.InputParameters["Note"] == null || e.InputParameters["Note"].ToString()=="")
            {
                e.InputParameters["Note"] = "-";
            }
            if (e.InputParameters["Agente"] == null)
            {
                e.InputParameters["Agente"] = "";
            }
        }

        /// <summary>
        /// Rebinding reloads the form from the data source, for example after the host changed
        /// related data.
        /// </summary>
        public void doUpdate()
        {
            frmView.DataBind();
        }
    }
}
