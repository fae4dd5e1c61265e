/*
 * Creates a standard-cost list in blocks. The first click on the create button only opens the
 * input panel; a click while it is open, with positive batch quantity and raw material cost,
 * deletes today's list rows, queues articles for that cost and quantity, and starts processing.
 * Each request processes one block of rec2procQLC records and redirects back to the list while
 * records remain, and the runningQLC flag in session makes Page_Load resume on the next request.
 * Panel visibility and the entered values are kept in session as well.
 */
using C2P_Data;
using SteamWare;
using static SteamWare.logger;
using static SteamWare.memLayer;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace C2P.WebUserControls
{
    public partial class mod_createNewStdCost : SteamWare.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                showCreate = false;
            }
            updateViews();
            // Set by processQLC before it redirects, so the reloaded page continues with the next
            // block.
            if (runningQLC)
            {
                queueLenght();
                processQLC();
            }
        }

        /// <summary>
        /// Processes one block and then redirects back to the list while records remain, which
        /// chains the blocks. On error the create panel is closed and the chain stops.
        /// </summary>
        private void processQLC()
        {
            lg.scriviLog(string.Format("Inizio Processing dati QLC x StdCost: {0} rec", queueLenght()));
            try
            {
                generateNewQLC();
                lg.scriviLog(string.Format("FINE Processing dati QLC x StdCost: {0} rec", queueLenght()));
            }
            catch (Exception exc)
            {
                lg.scriviLog(string.Format("Errore in generazione listini StdCost: {0}", exc));
                showCreate = false;
                updateViews();
                runningQLC = false;
                return;
            }

            // Each redirect runs Page_Load again, which calls processQLC for the next block until
            // countRemaining reports 0; then the panel closes.
            if (queueLenght() > 0)
            {
                runningQLC = true;
                Response.Redirect("~/StdCostList");
            }
            else
            {
                showCreate = false;
                updateViews();
            }
        }

        private void generateNewQLC()
        {
            // leggo l'impostazione di quante righe
            int numRig = 100;
            try
            {
                // A missing or unreadable setting keeps the default of 100 records per block.
                numRig = ML.confReadInt("rec2procQLC");
            }
            catch
            { }
            // With nothing queued, clearing runningQLC stops Page_Load from resuming.
            if (queueLenght() > 0)
            {
                // eseguo il batch a blocchi... prendo creati con stored...
                DtProxy.man.taSC2C.generateNewQLC(numRig, string.Format("Created by {0} on {1:dd/MM/yy HH:mm}",user_std.UtSn.userNameAD, DateTime.Now), "C");
            }
            else
            {
                runningQLC = false;
            }
        }

        private void updateViews()
        {
            // Panel visibility and the button label both follow showCreate; the label is looked up
            // as a translation key.
            divNewData.Visible = showCreate;
            if (showCreate)
            {
                lblBtnNew.Text = traduci("CreateStdCostList");
            }
            else
            {
                lblBtnNew.Text = traduci("ShowCreate");
            }

        }


        protected bool showCreate
        {
            get
            {
                return ML.BoolSessionObj("stdCostShowCreate");
            }
            set
            {
                ML.setSessionVal("stdCostShowCreate", value);
            }
        }

        protected int batchQty
        {
            get
            {
                return ML.IntSessionObj("batchQty");
            }
            set
            {
                ML.setSessionVal("batchQty", value);
            }
        }


        protected decimal RawMatCost
        {
            get
            {
                // Convert.ToDecimal turns a missing (null) session value into 0.
                return Convert.ToDecimal(ML.objSessionObj("RawMatCost"));
            }
            set
            {
                ML.setSessionVal("RawMatCost", value);
            }
        }

        protected bool runningQLC
        {
            get
            {
                return ML.BoolSessionObj("runningQLC");
            }
            set
            {
                ML.setSessionVal("runningQLC", value);
            }
        }

        /// <summary>
        /// Returns 0 when the count query throws or returns no row, and writes the count to
        /// lblAcqOut, so every call also refreshes that label.
        /// </summary>
        private int queueLenght()
        {
            int answ = 0;
            try
            {
                answ = DtProxy.man.taSC2C.countRemaining()[0].RecordsIn;
            }
            catch
            { }
            lblAcqOut.Text = string.Format("{0} records", answ);
            return answ;
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            // Creation runs only while the panel is open; otherwise the click just opens it.
            if (showCreate)
            {
                // Reset first so unparseable input leaves 0 and fails the check below; if the
                // quantity parses but the cost does not, the cost stays 0.
                batchQty = 0;
                RawMatCost = 0.00M;
                // prendo valori da txt...
                try
                {
                    batchQty = Convert.ToInt32(txtBatchQty.Text);
                    RawMatCost = Convert.ToDecimal(txtBase6060.Text);
                }
                catch
                { }
                if (batchQty > 0 && RawMatCost > 0)
                {
                    lg.scriviLog("Inizio cancellazione dati QLC odierni");
                    // Today's rows are deleted before the new ones are queued, so running again on
                    // the same day replaces that day's list.
                    DtProxy.man.taSCL.deleteByDate(DateTime.Now);
                    lg.scriviLog("Fine cancellazione dati QLC odierni");
                    lg.scriviLog("Inizio creazione elenco articoli x listino QLC");
                    DtProxy.man.taSC2C.insertForDate(RawMatCost, batchQty);
                    lg.scriviLog("Fine creazione elenco articoli x listino QLC");
                    lblAcqOut.Text = "";
                    processQLC();
                }
                else
                {
                    // Shown when either value is zero, negative or unparseable; nothing is deleted
                    // or queued.
                    lblAcqOut.Text = traduci("ERR-QLC-001");
                }
            }
            else
            {
                showCreate = !showCreate;
            }

            updateViews();
        }
    }
}
