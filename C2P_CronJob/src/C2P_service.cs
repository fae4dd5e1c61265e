using System;
using System.ServiceProcess;
using System.Diagnostics;
using System.Timers;

using SteamWare;
using static SteamWare.memLayer;
using C2P_Data;

namespace C2P_CronJob
{
    public partial class C2P_service: ServiceBase
    {
        // timer del servizio: si ferma in OnStop, OnStart ne crea uno nuovo
        private Timer timer;
        // un tick alla volta: quello che arriva mentre il precedente elabora si salta
        private readonly object elaborazione = new object();

        public C2P_service()
        {
            InitializeComponent();

            eventLog1 = new EventLog();
            // Creating an event source needs administrative rights, so the first run must have
            // them.
            if (!EventLog.SourceExists("C2P_Source"))
            {
                EventLog.CreateEventSource("C2P_Source", "C2P_CronjobLog");
            }
            eventLog1.Source = "C2P_Source";
            eventLog1.Log = "C2P_CronjobLog";
        }

        protected override void OnStart(string[] args)
        {
            eventLog1.WriteEntry("C2P_Cronjob: servizio in OnStart");

            // Set up a timer that triggers every "timerShortSec" seconds.
            timer = new Timer();
            // timerShortSec is in seconds; zero or a negative value makes setting Interval throw.
            timer.Interval = ML.confReadInt("timerShortSec") * 1000;
            timer.Elapsed += new ElapsedEventHandler(this.OnTimer);
            timer.Start();
        }

        protected override void OnStop()
        {
            eventLog1.WriteEntry("C2P_Cronjob: servizio in OnStop");
            timer.Stop();
            timer.Dispose();
        }
        protected override void OnContinue()
        {
            eventLog1.WriteEntry("C2P_Cronjob: servizio in OnContinue.");
        }
        // elaborazione su timer ad intervallo breve
        public void  OnTimer(object sender, ElapsedEventArgs args)
        {
            if (!System.Threading.Monitor.TryEnter(elaborazione))
            {
                return;
            }
            try
            {
                // Logica richieste elaborazione

                // Se in modalità automatica
                // verifico se già predisposte le richieste odierne
                // se NON esistono inserisco le richieste del giorno
                if (ML.confReadBool("AutoMode") && !checkDailyReq)
                {
                    if (creaRichiesteImport())
                    {
                        eventLog1.WriteEntry("Inserite richieste import quotidiane", EventLogEntryType.Information);
                    }
                }

                // Se trovo richieste aperte processo la coda
                if (checkPendingTicketReq)
                {
                    eventLog1.WriteEntry("Trovate richieste pendenti, inizio processing...", EventLogEntryType.Information);
                    processTicketlist();
                    eventLog1.WriteEntry("Completato processing richieste pendenti", EventLogEntryType.Information);
                }

                // log di test
                if ( ML.confReadInt("_logLevel") > 6)
                {
                    eventLog1.WriteEntry("Verifiche timer", EventLogEntryType.Information);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(elaborazione);
            }
        }
        /// <summary>
        /// verifica se già inserite richieste odierne di acquisizione
        /// </summary>
        protected bool checkDailyReq
        {
            get
            {
                bool answ = true;
                // Before importStartHour the daily requests count as created if a ticket, processed
                // or not, was requested today by importStartHour plus 5 minutes; from that hour on
                // the getter returns true, so OnTimer never creates requests after that hour.
                if (DateTime.Now < DateTime.Now.Date.AddHours(ML.confReadInt("importStartHour")))
                {
                    try
                    {
                        // Soglia intervallo: ripristinabile da setting ???
                        // al momento "fisso" se 5 minuti da ora predisposizione
                        DateTime endPeriodo = DateTime.Now.Date.AddHours(ML.confReadInt("importStartHour")).AddMinutes(5);

                        // Any exception is swallowed and answ stays true, so a failed query blocks
                        // request creation rather than duplicating it.
                        answ = DtProxy.man.taImpTL.getRequested(DateTime.Now.Date, endPeriodo).Count > 0;
                    }
                    catch
                    {
                    }
                }

                return answ;
            }
        }

        /// <summary>
        /// verifica se richieste aperte di acquisizione
        /// </summary>
        protected bool checkPendingTicketReq
        {
            get
            {
                bool answ = false;
                try
                {
                    // Any exception leaves answ false, so a failed query just skips this tick's
                    // processing.
                    answ = DtProxy.man.taImpTL.getPending(DateTime.Now).Count > 0;
                }
                catch
                {
                }

                return answ;
            }
        }

        /// <summary>
        /// processa le richieste aperte
        /// </summary>
        protected void processTicketlist()
        {
            DtProxy.man.taImpTL.processQueue(ML.confReadInt("maxTimeProcessOld"));
        }

        private int addStep01(DateTime adesso)
        {
            int answ = 0;
            string importFolder = ML.confReadString("importDataFolder");
            string archFolder = ML.confReadString("archiveDataFolder");
            string uplPath = ML.confReadString("uplDir");
            string archPath = ML.confReadString("archDir");

            // Example: archive root "D:\arc\" at 14:03:07 on day 5 of month 3 gives
            // "D:\arc\yyyy\03\05\140307\"; the root must end with a backslash since none is added
            // here.
            archFolder = string.Format("{0}{1:yyyy}\\{1:MM}\\{1:dd}\\{1:HHmmss}\\", archFolder, adesso);
            archPath = string.Format("{0}{1:yyyy}\\{1:MM}\\{1:dd}\\{1:HHmmss}\\", archPath, adesso);

            // Only the first character of strSep is used as the separator; an empty strSep throws
            // here.
            string[] elencoFilesAll = ML.confReadString("elencoFileImportAll").Split(ML.confReadString("strSep").ToCharArray()[0]);
            foreach (string itemElemFileImportAll in elencoFilesAll)
            {
                fileMover.obj.muoviFile(importFolder, archFolder, itemElemFileImportAll);
            }

            // step01 always receives 0 as previous ticket and archPath, the dated path built
            // above, as its file path.
            answ = insertStepTicket("step01", 0, DateTime.Now, archPath);
            return answ;
        }
        private int insertStepTicket(string stepCode, int prevNumTicket, DateTime dataRich, string filePath)
        {
            int answ = 0;
            try
            {
                DS_Utility.Import_TicketListRow currStepRow;
                // The step's parameter format string takes {0} as the previous step's ticket
                // number and {1} as the file path.
                string par = string.Format(ML.confReadString(stepCode + "_par"), prevNumTicket, filePath);
                currStepRow = DtProxy.man.taImpTL.InsertQuery(ML.confReadString(stepCode + "_stp"), par, dataRich)[0];
                answ = currStepRow.NumTicket;
            }
            catch (Exception exc)
            {
                // la richiesta non è inserita: si logga e la catena si ferma qui
                eventLog1.WriteEntry(string.Format("Errore inserimento ticket {0}: {1}", stepCode, exc.Message), EventLogEntryType.Error);
                throw;
            }

            return answ;
        }
        /// <summary>
        /// crea ticket di richiesta processing
        /// 
        /// La prima fase di ogni richiesta viene creata al RECUPERO dei dati
        /// </summary>
        protected bool creaRichiesteImport()
        {            
            try
            {
                // ORARIO ATTUALE (reale)
                int numTicket = 0;
                DateTime adesso = DateTime.Now;

                // arrivato a soglia, esegue e crea richieste ...
                numTicket = addStep01(adesso);

                // Each step is chained to the ticket number returned by the previous step; the 1
                // and 2 minute offsets give them later request times than step01.
                numTicket = insertStepTicket("step02", numTicket, adesso.AddMinutes(1), "");
                numTicket = insertStepTicket("step03", numTicket, adesso.AddMinutes(2), "");
            }
            catch (Exception exc)
            {
                eventLog1.WriteEntry(string.Format("Richieste import quotidiane non inserite: {0}", exc.Message), EventLogEntryType.Error);
                return false;
            }
            return true;
        }
    }
}
