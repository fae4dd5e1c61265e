/*
 * Merges a term vocabulary in both directions between the local store and a remote web service.
 * Each remote row is split on '#' into two key parts and a value. Keys missing locally, or with a
 * different value, are upserted locally; then every local key without a remote row is sent to the
 * service. Labels show the record count on each side before and after, how many terms moved and
 * how long the merge took.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;
using C2P.RemoteWS;

namespace C2P.WebUserControls
{
    public partial class mod_SyncVoc : System.Web.UI.UserControl
    {
        #region properties

        protected WS_dataSoapClient clientWS = new WS_dataSoapClient();
        /// <summary>
        /// Filled only by reloadData; this control is created again on each request, so the list
        /// must be reloaded before it is used on a postback.
        /// </summary>
        protected List<string> remoteData;

        #endregion

        #region Events

        /// <summary>
        /// form load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                reloadData();
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// invoco aggiorna dato locale e aggiorno label
        /// </summary>
        private void reloadData()
        {
            // Called before counting, so the local figure is taken after the reset.
            DataWrap.DW.resetVocabolario();
            lblNumLoc.Text = string.Format("{0} record", DataWrap.DW.dictVocabolario.Count);
            remoteData = clientWS.Vocabolario();
            lblNumRem.Text = string.Format("{0} record", remoteData.Count);
        }

        #endregion

        #region handler

        protected void btnSync_Click(object sender, EventArgs e)
        {
            //ricarico
            reloadData();

            // inizializzo tempi
            DateTime inizioOperazioni = DateTime.Now;

            // per ognuno in remoto controllo se ho la eventuale versione diversa in locale
            // se non ho il record per la lingua aggiungo/aggiorno!
            string[] miaRiga;
            int numupd = 0;
            int numnew = 0;

            foreach (string riga in remoteData)
            {
                try
                {
                    // Example: "a#b#c" gives key "a#b" and value "c"; a row with fewer than three
                    // parts throws, and the catch logs it only when _logLevel is above 6.
                    miaRiga = riga.Split(new char[] { '#' });

                    if (DataWrap.DW.dictVocabolario.ContainsKey(miaRiga[0] + "#" + miaRiga[1]))
                    {
                        if (DataWrap.DW.dictVocabolario[miaRiga[0] + "#" + miaRiga[1]] != miaRiga[2] || DataWrap.DW.dictVocabolario[miaRiga[0] + "#" + miaRiga[1]] == null)
                        {
                            /// update locale
                            selDataVoc.mgr.upsertLemma(miaRiga[0], miaRiga[1], miaRiga[2]);
                            numupd++;
                        }
                    }
                    else
                    {
                        /// update locale
                        selDataVoc.mgr.upsertLemma(miaRiga[0], miaRiga[1], miaRiga[2]);
                        numupd++;
                    }
                }
                catch (Exception exc)
                {
                    if (memLayer.ML.confReadInt("_logLevel") > 6)
                    {
                        logger.lg.scriviLog(string.Format("Errore merge vocabolario:{0}{1}", Environment.NewLine, exc));
                    }
                }
            }

            //verifico il contario per caricarlo invertito...
            string residuo = "";
            foreach (string  keyval in DataWrap.DW.dictVocabolario.Keys)
            {
                // A remote row counts as present when it starts with the local key followed by
                // '#', so key "a#b" matches "a#b#c" but not "a#bc#d".
                residuo = remoteData.Find(x => x.StartsWith(keyval + "#"));
                if (residuo == "" || residuo == null)
                {
                    miaRiga = keyval.Split(new char[] { '#' });
                    clientWS.updateLemma(miaRiga[0], miaRiga[1], DataWrap.DW.dictVocabolario[keyval]);
                    numnew++;
                }
            }

            // termino
            lblUpdLoc.Text = string.Format("{0} termini aggiornati in locale", numupd);
            lblInsRem.Text = string.Format("{0} termini nuovi caricati in remoto", numnew);

            // Elapsed time covers the merge only: the first reload runs before the start mark and
            // the final reload runs after this line.
            lblRes.Text = string.Format("Sync effettuato: {0} ms", DateTime.Now.Subtract(inizioOperazioni).TotalMilliseconds);

            //ricarico
            reloadData();
        }
        #endregion
    }
}
