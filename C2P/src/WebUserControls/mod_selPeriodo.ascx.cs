using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SteamWare;

namespace C2P.WebUserControls
{
    public partial class mod_selPeriodo : System.Web.UI.UserControl
    {
        #region variabili

        /// <summary>
        /// This holds the working interval; the committed one lives in session under "_intervallo"
        /// through intervalloAnalisi.
        /// </summary>
        protected intervalloDate _intervallo;

        #endregion variabili

        #region Events handler

        /// <summary>
        /// evento di load form (initial load only)
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                /// lingue per tooltip
                txtInizio.ToolTip = "inizio periodo di riferimento per i dati mostrati";
                txtFine.ToolTip = "fine periodo di riferimento per i dati mostrati";
            }
        }

        /// <summary>
        /// evento di preinizializzazione
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // The interval is restored in OnInit, before Page_Load and the postback change events,
            // so the handlers see the session dates.
            base.OnInit(e);
            /// lingue per tooltip
            txtInizio.ToolTip = "inizio periodo di riferimento per i dati mostrati";
            txtFine.ToolTip = "fine periodo di riferimento per i dati mostrati";

            setIntervallo();
        }

        /// <summary>
        /// determina se mostrare il selettore data ora e oppure se accontentarsi del selettore
        /// data senza ora
        /// </summary>
        protected bool mostraSelOra
        {
            get
            {
                bool answ = false;
                // Read from config once, then cached in session, so a config change only reaches
                // new sessions. A missing or bad key gives false.
                if (memLayer.ML.isInSessionObject("mostraSelOra"))
                {
                    answ = memLayer.ML.BoolSessionObj("mostraSelOra");
                }
                else
                {
                    try
                    {
                        answ = memLayer.ML.confReadBool("mostraSelOra");
                    }
                    catch
                    {
                    }
                    //salvo in sessione...
                    memLayer.ML.setSessionVal("mostraSelOra", answ);
                }
                return answ;
            }
        }

        /// <summary>
        /// handler selezione periodo pre-definito oppure free...
        /// </summary>
        protected void ddlSelPeriodo_SelectedIndexChanged(object sender, EventArgs e)
        {
            datario DT = new datario();
            //aggiorno periodo in base a richiesta...
            switch (ddlSelPeriodo.SelectedValue)
            {
                // Value "1" is the free period and leaves _intervallo unchanged; an unknown value
                // does the same.
                case "2":
                    _intervallo = DT.giornata(DateTime.Now);
                    break;

                case "3":
                    _intervallo = DT.giornata(DateTime.Now.AddDays(-1));
                    break;

                case "4":
                    _intervallo = DT.questaSett(DateTime.Now);
                    break;

                case "5":
                    _intervallo = DT.ultimiGiorni(DateTime.Now, 7);
                    break;

                case "6":
                    _intervallo = DT.questoMese(DateTime.Now);
                    break;

                case "7":
                    _intervallo = DT.ultimiGiorni(DateTime.Now, 30);
                    break;

                case "8":
                    _intervallo = DT.ultimiGiorni(DateTime.Now, 366);
                    break;

                case "1":
                    break;
            }

            //aggiorno date da sel
            if (intervalloAnalisi.inizio != _intervallo.inizio || intervalloAnalisi.fine != _intervallo.fine)
            {
                verificaCoerenzaDate();
                aggiornaDateMostrate(false);

                btnUpdate.Visible = true;

                if (autoUpdate)
                {
                    forceUpdate();
                }
            }
        }

        #endregion Events handler

        #region refresh Date selezionate

        /// <summary>
        /// aggiorna solo intervallo corrente se non ci sono errori, poi lo mostra o rimette la pristina data se necessario...
        /// </summary>
        private void aggiornaDateMostrate(bool doReportUpdate)
        {
            #region aggiornamento selettore di date

            scriviDate();

            #endregion aggiornamento selettore di date

            if (doReportUpdate)
            {
                reportUpdate();
            }
        }

        /// <summary>
        /// aggiorna gli input con le date dalla variabile intervalloAnalisi
        /// </summary>
        private void scriviDate()
        {
            // An invalid working interval falls back to the committed session interval, so the
            // text boxes never show an empty range.
            if (!_intervallo.isValid)
            {
                _intervallo = intervalloAnalisi;
            }

            this.txtInizio.Text = _intervallo.inizio.ToShortDateString();
            this.txtFine.Text = _intervallo.fine.ToShortDateString();
        }

        /// <summary>
        /// imposta inizializzazione
        /// </summary>
        private void setIntervallo()
        {
            intervalloDate tmpdate;
            try
            {
                // When the session holds no interval, unboxing null throws and control drops into
                // the default below. "defDayFrom" is added as days, so it is expected to be
                // negative to start in the past.
                tmpdate = (intervalloDate)this.Session["_intervallo"];
            }
            catch
            {
                tmpdate = default(intervalloDate);
                tmpdate.inizio = System.DateTime.Now.AddDays(memLayer.ML.confReadInt("defDayFrom"));
                // The end is set to tomorrow, so today is fully included.
                tmpdate.fine = System.DateTime.Now.AddDays(1);

                Session["_intervallo"] = tmpdate;

                Session["_inizio"] = tmpdate.inizio;
                Session["_fine"] = tmpdate.fine;
            }
            //aggiorno selettore date...
            scriviDate();
        }

        /// <summary>
        /// Salva la data inserita in sessione dopo averla confrontata con quella pre-selezionata
        /// aggiorna (reportUpdate) dopo check corretto
        /// </summary>
        private void aggiornaPeriodo()
        {
            //aggiorno intervallo selezionato
            this._intervallo = default(intervalloDate);
            // Text that does not parse as a date is rejected: the selector shows the session dates
            // again and nothing is updated.
            if (!DateTime.TryParse(txtInizio.Text, out this._intervallo.inizio) || !DateTime.TryParse(txtFine.Text, out this._intervallo.fine))
            {
                aggiornaDateMostrate(false);
                return;
            }

            //verifico consistenza date e refresho intervallo...
            verificaCoerenzaDate();

            reportUpdate();
        }

        private void verificaCoerenzaDate()
        {
            //verifico consistenza date
            if (this._intervallo.inizio >= this._intervallo.fine)
            {
                if (this._intervallo.fine > System.DateTime.Now)
                {
                    // se data fine è più grande della data corrente
                    this._intervallo.fine = System.DateTime.Now;
                }

                // corrompo la data
                this._intervallo.inizio = this._intervallo.fine.AddDays(-1);
            }

            //aggiorno date nel selettore..
            aggiornaDateMostrate(false);
        }

        #endregion refresh Date selezionate

        #region Controls Events handler

        /// <summary>
        /// handler evento textbox inizio periodo modificato....
        /// </summary>
        protected void txtInizio_TextChanged(object sender, EventArgs e)
        {
            procDateMod();
        }

        /// <summary>
        /// Any manual edit of a date switches the dropdown to the free period at index 0.
        /// </summary>
        private void procDateMod()
        {
            //set periodo a free...
            this.setPeriodoFree();

            // rendo visibile button di update...
            this.btnUpdate.Visible = true;

            if (autoUpdate)
            {
                forceUpdate();
            }
        }
        /// <summary>
        /// handler evento textbox fine periodo modificato....
        /// </summary>
        protected void txtFine_TextChanged(object sender, EventArgs e)
        {
            procDateMod();
        }

        /// <summary>
        /// hanlder evento click del bottone up date
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            forceUpdate();
        }

        private void forceUpdate()
        {
            aggiornaPeriodo();
            btnUpdate.Visible = false;
        }

        #endregion Controls Events handler

        #region delegate & events definitions

        /// <summary>
        /// evento con cui si segnala avvenuto cambiamento di stato
        /// </summary>
        public event EventHandler eh_doUpdate;

        /// <summary>
        /// The interval is committed to session first, so subscribers that read inizio/fine get the
        /// new dates.
        /// </summary>
        protected void reportUpdate()
        {
            intervalloAnalisi = _intervallo;
            if (eh_doUpdate != null)
            {
                eh_doUpdate(this, new EventArgs());
            }
        }

        #endregion delegate & events definitions

        #region proprietà pubbliche di intervallo

        /// <summary>
        /// proprietà con cui si imposta dall'esterno l'intervallo dell'analisi
        /// dalle date inizio e fine passate
        /// </summary>
        public intervalloDate intervalloAnalisi
        {
            get
            {
                return (intervalloDate)Session["_intervallo"];
            }
            // The interval and both endpoints are stored in session, so anything that reads
            // "_inizio" and "_fine" stays in step.
            set
            {
                intervalloDate tmpdate = value;
                Session["_intervallo"] = tmpdate;

                Session["_inizio"] = tmpdate.inizio;
                Session["_fine"] = tmpdate.fine;

                _intervallo = tmpdate;

                //aggiorno date nel selettore..
                aggiornaDateMostrate(false);
            }
        }

        /// <summary>
        /// proprietà x data inizio analisi
        /// </summary>
        public DateTime inizio
        {
            get
            {
                return intervalloAnalisi.inizio;
            }
        }

        /// <summary>
        /// proprietà x data fine analisi
        /// </summary>
        public DateTime fine
        {
            get
            {
                return intervalloAnalisi.fine;
            }
        }

        #endregion proprietà pubbliche di intervallo

        #region metodi pubblici

        /// <summary>
        /// aggiorna date, evtualmente effettua reportUpdate se il parametro lo consente...
        /// </summary>
        /// <param name="doReportUpdate">Bool effettiva esecuzione di reportUpdate</param>
        public void doUpdate(bool doReportUpdate)
        {
            aggiornaDateMostrate(doReportUpdate);
        }

        /// <summary>
        /// imposta ddl su valore free...
        /// </summary>
        public void setPeriodoFree()
        {
            ddlSelPeriodo.SelectedIndex = 0;
        }

        /// <summary>
        /// se true effettua aggiornamento automatico a seguito cambio data
        /// </summary>
        public bool autoUpdate { get; set; }

        #endregion metodi pubblici

        // per multilingua
        public string traduci(object lemma)
        {
            return user_std.UtSn.Traduci(lemma.ToString());
        }
    }
}
