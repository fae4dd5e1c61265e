/*
 * Edits a quote's header and creates new quotes. Creation cancels the data source's normal insert
 * and calls insertNew directly, using the item and raw material from the query string. It
 * redirects to the new quote, or shows an error and a link to a new product offer. Updates are
 * normalized in odsQuotes_Updating before they are saved. A finished update, or a return to
 * read-only, raises eh_update so the host can refresh. The host sets IdxQS, and IdxQS decides
 * editEnabled.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.AspNet.Web.Optimization.WebForms;
using C2P_Data;
using static SteamWare.user_std;
using SteamWare;
using static SteamWare.memLayer;

namespace C2P.WebUserControls
{
    public partial class mod_Q_Header : SteamWare.UserControl
    {

        protected BundleReference BundleReference1; protected BundleReference BundleReference2; protected FormView frmView; protected ObjectDataSource odsQuotes; protected Label Label1; protected Label lblError; protected ObjectDataSource odsProducts; protected ObjectDataSource odsCustomers; protected ObjectDataSource odsRawMat; protected ObjectDataSource odsIncoterms; protected ObjectDataSource odsOfferResult; protected ObjectDataSource odsKoReason; protected ObjectDataSource odsAgente; protected HyperLink hlNewProd;

        /// <summary>
        /// richiede definizione indirizzo servizio WebMethod
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        public string serviceUrl(string method)
        {
            // Example: if the "serviceUrl" setting is "app" and method is "getList", the result is
            // "/app/WS_data.asmx/getList".
            return string.Format("/{0}/WS_data.asmx/{1}", ML.confReadString("serviceUrl"), method);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public event EventHandler eh_update;

        /// <summary>
        /// toggle visualizazione visiva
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

        public void setInsertMode()
        {
            // The host uses this when the quote key is incomplete, and the control uses it after a
            // failed insert so the user can try again.
            frmView.ChangeMode(FormViewMode.Insert);
        }

        /// <summary>
        /// indica se in edit
        /// </summary>
        public bool isEditing
        {
            // Only Edit counts, so Insert mode reports false.
            get { return frmView.CurrentMode == FormViewMode.Edit; }
        }

        protected void odsQuotes_Updated(object sender, ObjectDataSourceStatusEventArgs e)
        {
            if (eh_update != null)
            {
                eh_update(this, new EventArgs());
            }
        }

        /// <summary>
        /// Cancels the default insert so the quote can be created through insertNew. Decimals are
        /// parsed with en-US, so "12.50" reads as 12.5 whatever the server culture is.
        /// </summary>
        protected void odsQuotes_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
        {
            // bypasso insert normale...
            e.Cancel = true;
            // imposto cultura americana per parsing decimal
            CultureInfo usCulture = new CultureInfo("en-US");
            // prendo l'ultima quote con cq max (nella casistica standard di revisione unica dovrebbe coincidere)
            DS_Quotes.QuoteFull_QRow qPrev = DtProxy.man.taQFQ.getLast()[0];
            // q receives the first row returned by insertNew.
            DS_Quotes.QuoteFull_QRow q;
            // leggo i parametri
            string fq_qt=  e.InputParameters["QuoteType"].ToString();
            string fq_cc =e.InputParameters["CodClient"].ToString();

            decimal fq_rmc = Convert.ToDecimal(e.InputParameters["RawMatCost"], usCulture);
            decimal fq_rme = Convert.ToDecimal(e.InputParameters["RawMatExtraCost"],usCulture);
            // Convert.ToInt32 throws here on a non-integer BatchQty, for example "10.5", before
            // the try block is reached.
            int fq_bq=Convert.ToInt32(e.InputParameters["BatchQty"],usCulture);
            string fq_ic=e.InputParameters["CodInco"].ToString();
            string fq_nt;
            if (e.InputParameters["Note"] == null)
            {
              // A null Note is stored as "-", the same placeholder that odsQuotes_Updating uses.
              fq_nt = "-";
            }else{
            fq_nt=e.InputParameters["Note"].ToString();
            }


            // nel nuovo diventa: registro
            try
            {
                // REV. 20191014, aggiunto campo userName
                q = DtProxy.man.taQFQ.insertNew(fq_qt, fq_cc, CodItem, "", RawMat, fq_rmc, fq_rme,fq_bq, fq_ic, fq_nt, UtSn.utente)[0];
                // The raw material, the item from the query string and the current user are added
                // to the form values. The fourth argument is always empty.
                if (q != null)
                {
                    // A new quote is taken to be created only when its code differs from the last
                    // quote read before the insert. The same code means no new quote came out, so
                    // an error is shown and there is no redirect.
                    if (qPrev.CodQuote != q.CodQuote)
                    {
                        Response.Redirect(string.Format("Quote?QuoteType={0}&CodQuote={1}&QuoteRev={2}", q.QuoteType, q.CodQuote, q.QuoteRev));
                    }
                    else
                    {
                        lblError.Text = traduci("[ERR-QUO-003]");
                    }
                }
                else
                {
                    lblError.Text = traduci("[ERR-QUO-002]"); // errore riscontrato in insert
                }
            }
            catch
            {
                // Any exception raised by insertNew or in the handling of its result ends here
                // with the generic parameter error.
                lblError.Text = traduci("[ERR-QUO-001]"); // problema parametri insert
            }
            // mostro link x nuovo e contestualizzo navigatore...
            lblError.Visible = true;
            // Example: RawMat "A1" and CodItem "X9" give "~/NewProductOffer?RawMat=A1&CodItem=X9".
            hlNewProd.NavigateUrl = string.Format("~/NewProductOffer?RawMat={0}&CodItem={1}", RawMat, CodItem);
            hlNewProd.Visible = true;
            // metto il form in insert
            setInsertMode();
        }

        /// <summary>
        /// get CodItem da query string
        /// </summary>
        protected string CodItem {
            get {
                // A missing key makes ToString throw on null, and the catch leaves the empty
                // string. RawMat below works the same way.
                string answ="";
                try
                {
                    answ = Request.QueryString["CodItem"].ToString();
                }
                catch { };
                return answ;
            }
        }

        /// <summary>
        /// get RawMat da query string
        /// </summary>
        protected string RawMat
        {
            get
            {
                string answ = "";
                try
                {
                    answ = Request.QueryString["RawMat"].ToString();
                }
                catch { };
                return answ;
            }
        }

        /// <summary>
        /// IdxQState dell'elemento in visualizzazione
        /// </summary>
        public int IdxQS { get; set; }

        /// <summary>
        /// A return to read-only, for example after Cancel or after the host toggles the form,
        /// notifies the host in the same way as a completed update.
        /// </summary>
        protected void frmView_ModeChanged(object sender, EventArgs e)
        {
            // controllo se in read only mode scateno evento
            if (frmView.CurrentMode == FormViewMode.ReadOnly && eh_update != null) {
                eh_update(this, new EventArgs());
            }
        }

        /// <summary>
        /// Fills the extra-cost box from the raw-material record named in the query string, rather
        /// than from the quote. getByKey must return at least one row.
        /// </summary>
        protected void txtRawMatExtraCost_DataBinding(object sender, EventArgs e)
        {
            TextBox control = (TextBox)sender;
            // recupero il costo dall'anagrafica

            control.Text = DtProxy.man.taRMD.getByKey(RawMat)[0].ExtraMatCost.ToString();
        }

        /// <summary>
        /// Runs before the data source calls its update method, so these substitutions are what
        /// gets saved.
        /// </summary>
        protected void odsQuotes_Updating(object sender, ObjectDataSourceMethodEventArgs e)
        {
            // gestioni particolari: 
            // 1) se result OK => reason = NA
            if (e.InputParameters["OfferResult"].ToString() == "OK")
            {
                // An "OK" result always has reason "NA", whatever the user chose.
                e.InputParameters["KoReason"] = "NA";
            }
            // 2) se nota null o vuota => "-"
            if (e.InputParameters["Note"] == null || e.InputParameters["Note"].ToString() =="")
            {
                e.InputParameters["Note"] = "-";
            }
            // 3) se agente null => ""
            if (e.InputParameters["Agente"] == null)
            {
                e.InputParameters["Agente"] = "";
            }
        }

        /// <summary>
        /// Indica se il prodotto è modificabile...
        /// </summary>
        public bool editEnabled { get { return IdxQS < 2; } }
    }
}
