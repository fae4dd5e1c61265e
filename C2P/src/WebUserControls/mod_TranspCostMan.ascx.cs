/*
 * Imports transport costs from an uploaded CSV. When the embedded uploader reports a finished
 * upload, the file is moved into a folder stamped with the time. It is then loaded, converted and
 * merged into the cost tables through three calls on the same adapter, using paths and CSV
 * settings taken from configuration. The steps run in order, and a failure in any of them stops
 * the rest and propagates to the uploader. The success label is set and logged only after all
 * three steps succeed.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using C2P_Data;
using SteamWare;

namespace C2P.WebUserControls
{
    public partial class mod_TranspCostMan : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The handler is attached again on every load, postbacks included, because event
            // subscriptions are not kept between requests.
            mod_fileUploader1.eh_uploadDone += new EventHandler(mod_fileUploader1_eh_uploadDone);
        }

        /// <summary>
        /// import di un file non impaginato (ispettivo di formato x alcuni dati fissi)
        /// obbligo formato tipizzato!!!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mod_fileUploader1_eh_uploadDone(object sender, EventArgs e)
        {
            string dataTable = "TranspCostRaw";
            string uplDir = SteamWare.memLayer.ML.confReadString("importDataFolder");
            string archDir = SteamWare.memLayer.ML.confReadString("archiveDataFolder");
            string subPathSource = SteamWare.memLayer.ML.confReadString("uplDir");
            string subPathDest = SteamWare.memLayer.ML.confReadString("archDir");
            string FIELDTERMINATOR = SteamWare.memLayer.ML.confReadString("FIELDTERMINATOR");
            string ROWTERMINATOR = SteamWare.memLayer.ML.confReadString("ROWTERMINATOR");
            string FIRSTROW = SteamWare.memLayer.ML.confReadString("FIRSTROW");
            string CODEPAGE = SteamWare.memLayer.ML.confReadString("CODEPAGE");
            bool flgUpdate = SteamWare.memLayer.ML.confReadBool("flgUpdate");
            int idxMatrice = 0;
            //preparo path;
            DateTime adesso = DateTime.Now;
            // Appends yyyy\MM\dd\HHmmss\ subfolders from one timestamp. Each upload gets its own
            // archive folder, unless two uploads happen in the same second.
            archDir = string.Format("{0}{1:yyyy}\\{1:MM}\\{1:dd}\\{1:HHmmss}\\", archDir, adesso);
            // Uses the same timestamp as archDir, so the path the import reads matches the folder
            // the file was moved into.
            subPathDest = string.Format("{0}{1:yyyy}\\{1:MM}\\{1:dd}\\{1:HHmmss}\\", subPathDest, adesso);
            //muovo file direttamente senza modifiche
            string newFile = "TranspCostRaw.csv";
            // The file is always named "TranspCostRaw.csv". The upload must arrive under that name
            // in the import folder for the move to find it.
            fileMover.obj.muoviFile(uplDir, archDir, newFile);
            //Import files sql
            try
            {
                // Loads the archived CSV into the raw table using the configured terminators,
                // first row and code page. Rows that fail are written to "errorTranspCost.log".
                DtProxy.man.taTCD.import(dataTable,
                                          subPathDest,
                                          newFile,
                                          FIELDTERMINATOR,
                                          ROWTERMINATOR,
                                          FIRSTROW,
                                          CODEPAGE,
                                          "errorTranspCost.log",
                                          idxMatrice);
            }
            catch
            {
                // ha fallito l'import: l'errore va all'uploader, che lo mostra
                throw;
            }
            //Posso convertire i dati .....
            try
            {
                // Runs only after a successful import and works on the rows just loaded into the
                // same table.
                DtProxy.man.taTCD.convert(dataTable,
                                           idxMatrice);
            }
            catch
            {
                throw;
            }
            //Faccio il merge dei dati .....
            try
            {
                // flgUpdate from configuration decides the merge mode passed to the adapter for
                // existing data.
                DtProxy.man.taTCD.merge(dataTable,
                                        idxMatrice,
                                        flgUpdate);
            }
            catch
            {
                throw;
            }

            // Reached only when import, convert and merge all succeeded.
            lblUploadDone.Text = string.Format("Upload and Import done for {0}", dataTable);
            SteamWare.logger.lg.scriviLog(lblUploadDone.Text, tipoLog.INFO);
        }

        public string traduci(string lemma)
        {
            return SteamWare.user_std.UtSn.Traduci(lemma);
        }
    }
}
