/*
 * Turns the import procedure into queued processing tickets. The import button moves the
 * configured files from the import folder into an archive subfolder named after the current time,
 * then inserts a step01 ticket. The convert and merge buttons insert step02 and step03 tickets.
 * The all-steps button chains the three, passing each ticket number on to the next step. Each
 * action ends with doUpdate, which rebinds the ticket grid and the log grid. cssByCheck and
 * currIcon turn a ticket's state flags into the CSS class and icon for its grid row.
 */
using Microsoft.AspNet.FriendlyUrls;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SteamWare;

namespace C2P
{
    public partial class Import : SteamWare.UserPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on first load. The log grid starts hidden and the three-step section is
            // shown only to super admins. DataBind on the two link buttons evaluates their binding
            // expressions.
            if (!this.Page.IsPostBack)
            {
                grViewLog.Visible = false;
                divThreeSteps.Visible = userIsSuperAdmin;
                lbtAllSteps.DataBind();
                lbtMerge.DataBind();
            }

        }

        protected void grViewTicket_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The log grid appears only after a ticket row has been selected.
            grViewLog.Visible = true;
        }

        public void doUpdate()
        {
            grViewTicket.DataBind();
            grViewLog.DataBind();
        }

        public bool userIsSuperAdmin
        {
            get
            {
                return (devicesAuthProxy.stObj.userHasRight("SuperAdmin"));
            }
        }

        #region funzioni interne download in pdf
        public string traduci(string lemma)
        {
            return SteamWare.user_std.UtSn.Traduci(lemma);
        }

        /// <summary>
        /// Not done gives running, done and ok gives allOk, and done but not ok gives warnRed. A
        /// value that Convert.ToBoolean rejects also leaves warnRed, because the catch is empty.
        /// </summary>
        public string cssByCheck(object isOk, object isDone)
        {
            string answ = "warnRed";
            try
            {
                if (!Convert.ToBoolean(isDone))
                {
                    answ = "running";
                }
                else if (Convert.ToBoolean(isOk))
                {
                    answ = "allOk";
                }
            }
            catch
            { }
            return answ;
        }

        /// <summary>
        /// A done ticket gets a check or a cross depending on isOk. A ticket that is not done gets
        /// a list icon while dataStart is empty (queued) and a spinning refresh icon once it has a
        /// start value.
        /// </summary>
        public string currIcon(object dataStart, object dataEnd, object isDone, object isOk)
        {
            string answ = "fa fa-bolt fa-2x";
            if (Convert.ToBoolean(isDone))
            {
                if (Convert.ToBoolean(isOk))
                {
                    answ = "fa fa-check fa-2x";
                }
                else
                {
                    answ = "fa fa-times fa-2x";
                }
            }
            else
            {
                if (dataStart.ToString() == "")
                {
                    answ = "fa fa-list-ol fa-2x";
                }
                else
                {
                    answ = "fa fa-refresh fa-spin fa-2x";
                }

            }
            return answ;
        }
        #endregion

        protected void lbtImport_Click(object sender, EventArgs e)
        {
            // recupero data odierna
            DateTime adesso = DateTime.Now;
            addStep01(adesso);
            doUpdate();
        }

        /// <summary>
        /// The import folder, the archive folder and the archive directory name all come from
        /// configuration. Returns the step01 ticket number, or 0 when the insert fails.
        /// </summary>
        private int addStep01(DateTime adesso)
        {
            int answ = 0;
            // recupero tutti i files da cartella di stadio (da web.conf)
            string path = memLayer.ML.confReadString("importDataFolder");
            string archBasePath = memLayer.ML.confReadString("archiveDataFolder");
            string uplDir = memLayer.ML.confReadString("uplDir");
            string archDir = memLayer.ML.confReadString("archDir");

            // aggiorno path del file archivio impostando il path di sottocartella datata...
            archBasePath = string.Format("{0}{1:yyyy}\\{1:MM}\\{1:dd}\\{1:HHmmss}\\", archBasePath, adesso);
            archDir = string.Format("{0}{1:yyyy}\\{1:MM}\\{1:dd}\\{1:HHmmss}\\", archDir, adesso);

            // recupero elenco nomefile da processare
            string[] listaImport = memLayer.ML.confReadString("elencoFileImportAll").Split(memLayer.ML.confReadString("strSep").ToCharArray()[0]);

            // sposto files (con remapping dei nomi finali)
            foreach (string fileOrig in listaImport)
            {
                // Each listed file moves from the import folder to the time-stamped archive
                // folder.
                fileMover.obj.muoviFile(path, archBasePath, fileOrig);
            }

            // salvo dettalio import in tabella
            // ... with new path...
            answ = insertStepTicket("step01", 0, DateTime.Now, archDir);

            return answ;
        }

        /// <summary>
        /// Fills the stepCode_par configuration template with {0} as prevNumTicket and {1} as
        /// filePath. It passes that string with the stepCode_stp configuration value to InsertQuery
        /// and returns NumTicket from the first returned row. Any exception yields 0.
        /// </summary>
        private int insertStepTicket(string stepCode, int prevNumTicket, DateTime dataRich, string filePath)
        {
            int answ = 0;
            try
            {
                string par = string.Format(memLayer.ML.confReadString(stepCode + "_par"), prevNumTicket, filePath);
                answ = C2P_Data.DtProxy.man.taImpTL.InsertQuery(memLayer.ML.confReadString(stepCode + "_stp"), par, dataRich)[0].NumTicket;
            }
            catch
            { }
            // Clears the selection so the log grid does not keep showing a ticket from before the
            // insert.
            grViewTicket.SelectedIndex = -1;
            grViewTicket.DataBind();
            return answ;
        }

        protected void lbtConvert_Click(object sender, EventArgs e)
        {
            // e chiamo SB di calc delle statistiche
            insertStepTicket("step02", 0, DateTime.Now, "");
            doUpdate();
        }

        protected void lbtMerge_Click(object sender, EventArgs e)
        {
            insertStepTicket("step03", 0, DateTime.Now, "");
            doUpdate();
        }

        protected void lbtAllSteps_Click(object sender, EventArgs e)
        {
            int answ = 0;
            // recupero data odierna
            DateTime adesso = DateTime.Now;
            answ = addStep01(adesso);
            // step02 receives step01's number as its previous ticket, and step03 receives
            // step02's. Request times of now plus 1 and plus 2 minutes keep the three in order. If
            // one insert fails, 0 is passed to the next step.
            answ = insertStepTicket("step02", answ, adesso.AddMinutes(1), "");
            answ = insertStepTicket("step03", answ, adesso.AddMinutes(2), "");
            doUpdate();
        }
    }
}
