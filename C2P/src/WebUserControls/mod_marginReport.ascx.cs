/*
 * Runs the margin report import as three panels: the upload handler imports, converts and merges
 * the uploaded CSV, the processing step calls generateNewQLR while rows remain in the queue, and
 * the analysis panel follows once the queue is empty. setModVisibility shows one panel, refreshes
 * both data modules and recounts the queue through queueLenght, which also writes lblAcqOut. While
 * rows remain, processQLR stores runningQLR in session and then redirects back to this page, so
 * each new Page_Load processes another batch. This loops across requests until the queue is empty
 * or an error clears the flag.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;

namespace C2P.WebUserControls
{
    public partial class mod_marginReport : SteamWare.UserControl
    {
        /// <summary>
        /// The upload handler is attached on every request, postbacks included, because the
        /// controls are recreated per request and a subscription made on an earlier request is gone
        /// when the upload control raises its event.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // init pagina
            if (!Page.IsPostBack)
            {

                // An empty request matches no case, so the first view shows no panel but still
                // refreshes the data modules and the queue count.
                setModVisibility("");
            }

            // evento di aggiornamento
            mod_fileUploader1.eh_uploadDone += mod_fileUploader1_eh_uploadDone;

            // viene attivato se processing attivo..auto-redirect
            if (runningQLR)
            {
                // Reached after the redirect in processQLR: this shows the processing panel and
                // runs the next batch without a click.
                queueLenght();
                setModVisibility("DataProc");
                processQLR();
            }
        }

        /// <summary>
        /// flag facente funzione booleana ma registrato in SessionObjs
        /// </summary>
        protected bool runningQLR
        {
            get
            {
                // Kept in session, so the value survives the redirect to ~/MarginReport and
                // belongs to one user's session.
                return memLayer.ML.BoolSessionObj("runningQLR");
            }
            set
            {
                memLayer.ML.setSessionVal("runningQLR", value);
            }
        }


        private void mod_fileUploader1_eh_uploadDone(object sender, EventArgs e)
        {
            // var
            int linesIn = 0, convDone = 0;
            string dataSet = "OrdersHistRaw";
            // setup parameters of file
            string uplDir = memLayer.ML.confReadString("importDataFolder");
            string archDir = memLayer.ML.confReadString("archiveDataFolder");
            string uplDir1 = memLayer.ML.confReadString("uplDir");
            string archDir1 = memLayer.ML.confReadString("archDir");

            string FIELDTERMINATOR = memLayer.ML.confReadString("FIELDTERMINATOR");
            string ROWTERMINATOR = memLayer.ML.confReadString("ROWTERMINATOR");
            string FIRSTROW = memLayer.ML.confReadString("FIRSTROW");
            string CODEPAGE = memLayer.ML.confReadString("CODEPAGE");
            bool flgUpdate = memLayer.ML.confReadBool("flgUpdate");
            int labelNum = 0;

            // archivio 
            DateTime adesso = DateTime.Now;
            // Both archive paths get the same timestamp suffix: the base folder followed by
            // yyyy\MM\dd\HHmmss\. The configured value is concatenated directly, so it needs its
            // own trailing separator.
            archDir = string.Format("{0}{1:yyyy}\\{1:MM}\\{1:dd}\\{1:HHmmss}\\", archDir, adesso);
            archDir1 = string.Format("{0}{1:yyyy}\\{1:MM}\\{1:dd}\\{1:HHmmss}\\", archDir1, adesso);
            // archivio locale + remoto
            fileMover.obj.muoviFile(uplDir, archDir, "MarginRep_Import.csv");


            // import...
            try
            {
                // Import, convert and merge run in this order on dataset OrdersHistRaw with label
                // 0. Each step rethrows, so a failure leaves the handler before the label and
                // btnGoStep2 are updated. Indexing [0] also throws on an empty result.
                linesIn = C2P_Data.DtProxy.man.taOH.import(dataSet, archDir1, "MarginRep_Import.csv", FIELDTERMINATOR, ROWTERMINATOR, FIRSTROW, CODEPAGE, "errorOrdersHist.log", labelNum)[0].RecordsIn;
            }
            catch { throw; }



            // analisys
            try
            {
                convDone = C2P_Data.DtProxy.man.taOH.convert(dataSet, labelNum)[0].RecordsIn;
            }
            catch { throw; }

            // update DW
            try
            {
                C2P_Data.DtProxy.man.taOH.merge(dataSet, labelNum, flgUpdate);
            }
            catch { throw; }

            // mostro messaggi
            lblUploadDone.Text = string.Format("{0} records IN, {1} records acquired", linesIn, convDone);

            // log
            logger.lg.scriviLog(lblUploadDone.Text, SteamWare.tipoLog.DEBUG);
            btnGoStep2.Visible = true;

        }

        protected void lbt_Click(object sender, EventArgs e)
        {
            LinkButton lb = (LinkButton)sender;
            // gestisco visibility dei vari moduli
            setModVisibility(lb.CommandArgument);
        }

        private void setModVisibility(string req)
        {

            divDataIn.Visible = false;
            divDataProc.Visible = false;
            divAnalisys.Visible = false;

            // gestisco visibility dei vari moduli
            switch (req)
            {
                case "DataIn":
                    divDataIn.Visible = true;
                    break;
                case "DataProc":
                    divDataProc.Visible = true;
                    // Acquire is enabled only when at least one row waits in the queue.
                    btnDoAcquire.Enabled = (queueLenght() >0);
                    break;
                case "Analisys":
                    divAnalisys.Visible = true;
                    break;
            }
            // aggiorno dati moduli caricati
            mod_MaRepNewData1.doUpdate();
            mod_MaRepActData1.doUpdate();
            // conto righe..
            queueLenght();
        }

        /// <summary>
        /// Any exception, including an empty result at [0], yields 0, so the label shows 0 records
        /// and callers see an empty queue.
        /// </summary>
        private int queueLenght()
        {
            int nRows = 0;
            try
            {
                nRows = C2P_Data.DtProxy.man.taOH.countRemaining()[0].RecordsIn;
            }
            catch { }
            lblAcqOut.Text = string.Format("{0} records", nRows);
            return nRows;
        }

        protected void btnGoStep2_Click(object sender, EventArgs e)
        {
            // gestisco visibility dei vari moduli
            setModVisibility("DataProc");
        }

        protected void btnGoStep3_Click(object sender, EventArgs e)
        {
            // gestisco visibility dei vari moduli
            setModVisibility("Analisys");
        }

        protected void btnDoAcquire_Click(object sender, EventArgs e)
        {
            processQLR();
        }
        /// <summary>
        /// prcessamento generico LOOP fino ad esaurimento coda
        /// </summary>
        private void processQLR()
        {
            // Runs one batch per request. On error it logs, shows the processing panel and clears
            // runningQLR, which ends the loop. Otherwise the flag is cleared only in
            // generateNewQLR when it finds the queue already empty, so after the last batch it
            // stays set until the next request.
            logger.lg.scriviLog(string.Format("Inizio Processing dati QLR x RepMar: {0} rec", queueLenght()), tipoLog.DEBUG);

            // in background lanciare POST PROCESSING
            try
            {
                generateNewQLR();
                logger.lg.scriviLog(string.Format("FINE Processing dati QLR x RepMar: {0} rec", queueLenght()), tipoLog.DEBUG);
            }
            catch (Exception exc)
            {
                logger.lg.scriviLog(string.Format("Errore in acquisizione ordini storici: {0}", exc), tipoLog.WARNING);
                // cambio visibilità
                setModVisibility("DataProc");
                runningQLR = false;
                return;
            }

            // redirect in attesa di processing...
            if (queueLenght() > 0)
            {
                runningQLR = true;
                // Placed outside the try, so the end of the response that Response.Redirect raises
                // is not logged as a processing error.
                Response.Redirect("~/MarginReport");
            }
            else
            {
                // cambio visibilità
                setModVisibility("Analisys");
            }
        }



        protected void generateNewQLR()
        {
            // Batch size defaults to 100 and is replaced by rec2procQLR when that setting can be
            // read. The generator is called only while the queue is non-empty, with a description
            // such as Imported by <user> on dd/MM/yy HH:mm.
            int recNum = 100;
            try
            {
                recNum = memLayer.ML.confReadInt("rec2procQLR");
            }
            catch { }
            // POST-PROCESSING...TRIGGER?
            if (queueLenght() > 0)
            {
                // posso far partire il trigger
                C2P_Data.DtProxy.man.taOH.generateNewQLR("R", string.Format("Imported by {0} on {1:dd/MM/yy HH:mm}", user_std.UtSn.userNameAD, DateTime.Now), recNum);
            }
            else
                runningQLR = false;
        }

    }
}
