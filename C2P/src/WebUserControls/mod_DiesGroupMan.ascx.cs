/*
 * Runs the import of a dies-group CSV once the uploader reports completion: the file is moved from
 * the import folder into a time-stamped archive folder, then loaded into a generic import table,
 * converted into an ordered form and merged. All three steps use the file type DiesGroupRaw and
 * import group 0, while folders, field and row terminators, first row, code page and the update
 * flag come from configuration. The done label is written and logged only when all three steps
 * return without throwing.
 */
using C2P_Data;
using static SteamWare.logger;
using static SteamWare.memLayer;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace C2P.WebUserControls
{
    public partial class mod_DiesGroupMan : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Subscribed on every load, postbacks included, so the handler is attached when the
            // uploader raises its event.
            mod_fileUploader1.eh_uploadDone += mod_fileUploader1_eh_uploadDone;
        }

        private void mod_fileUploader1_eh_uploadDone(object sender, EventArgs e)
        {
            string tipoFile = "DiesGroupRaw";
            string sFolder = ML.confReadString("importDataFolder");
            string arFolder = ML.confReadString("archiveDataFolder");
            string subPathSource = ML.confReadString("uplDir");
            string subPathDest = ML.confReadString("archDir");
            // passa a import
            string FIELDTERMINATOR = ML.confReadString("FIELDTERMINATOR");
            string ROWTERMINATOR = ML.confReadString("ROWTERMINATOR");
            string FIRSTROW = ML.confReadString("FIRSTROW");
            string CODEPAGE = ML.confReadString("CODEPAGE");
            bool doUpdate = ML.confReadBool("flgUpdate");
            int importGroup = 0;
            DateTime adesso = DateTime.Now;
            // sposto da dati_import a archivio...
            arFolder = string.Format("{0}{1:yyyy}\\{1:MM}\\{1:dd}\\{1:HHmmss}\\", arFolder, adesso);
            subPathDest = string.Format("{0}{1:yyyy}\\{1:MM}\\{1:dd}\\{1:HHmmss}\\", subPathDest, adesso);
            // The move happens before the import, which then reads the file from the dated sub
            // path.
            SteamWare.fileMover.obj.muoviFile(sFolder, arFolder, "DiesGroupRaw.csv");
            // A failing step stops the ones after it: its exception goes on to the uploader, which
            // shows it instead of the done message.
            try
            {
                // Import su tabella generica...
                DtProxy.man.taDGD.import(tipoFile, subPathDest, "DiesGroupRaw.csv", FIELDTERMINATOR, ROWTERMINATOR, FIRSTROW, CODEPAGE, "errorDiesGroup.log", importGroup);
            }
            catch
            {
                throw;
            }
            try
            {
                // Conversione in formato ordinato
                DtProxy.man.taDGD.convert(tipoFile, importGroup);
            }
            catch
            {
                throw;
            }
            try
            {
                // MERGE
                DtProxy.man.taDGD.merge(tipoFile, importGroup, doUpdate);
            }
            catch
            {
                throw;
            }
            // The label text is reused as the log line, so both show the same message.
            lblUploadDone.Text = string.Format("Upload and Import done for {0}", tipoFile); ;
            lg.scriviLog(lblUploadDone.Text);
        }

        public string traduci(string lemma)
        {
            return SteamWare.user_std.UtSn.Traduci(lemma);
        }
    }
}
