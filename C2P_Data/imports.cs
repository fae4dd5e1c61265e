using MySqlConnector;
using SteamWare;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace C2P_Data
{
    /// <summary>
    /// import CSV generico: il file va nella tabella grezza (dataSet) con LOAD DATA LOCAL INFILE
    /// (MySqlBulkLoader),
    /// poi le procedure usp_{dataSet}_convert e usp_{dataSet}_merge lo portano nelle tabelle di
    /// lavoro
    /// </summary>
    public class importCsvAdapter : adapterBase
    {
        private static string carattere(string valore)
        {
            // terminatori scritti nel config come in BULK INSERT
            return valore.Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\t", "\t").Replace("0x0a", "\n");
        }

        private static string charset(string CODEPAGE)
        {
            switch (CODEPAGE.ToUpperInvariant())
            {
                case "ACP":
                case "1252":
                    return "latin1";
                case "RAW":
                    return "binary";
                default:
                    return "utf8mb4";
            }
        }

        /// <summary>
        /// carica il file nella tabella grezza con il label indicato; le righe che non hanno il
        /// numero di campi della tabella vanno nel file d'errore (nella stessa cartella) e non
        /// vengono caricate. Torna RecordsIn = righe caricate.
        /// </summary>
        public DS_Utility.RecordsDataTable import(string dataSet, string path, string fileName, string FIELDTERMINATOR, string ROWTERMINATOR, string FIRSTROW, string CODEPAGE, string errorFile, int label)
        {
            string cartella = SteamwareStrings.getFilePath(path).Replace('\\', '/');
            var colonne = new List<string>();
            foreach (DataRow riga in riempi(new DataTable(), "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @t AND COLUMN_NAME NOT IN ('RowNum', 'label') ORDER BY ORDINAL_POSITION", "@t", dataSet).Rows)
            {
                colonne.Add("`" + riga[0] + "`");
            }
            using (MySqlConnection conn = new MySqlConnection(connString))
            {
                conn.Open();
                MySqlBulkLoader loader = new MySqlBulkLoader(conn);
                loader.Local = true;
                loader.FileName = cartella + fileName;
                loader.TableName = "`" + dataSet + "`";
                loader.CharacterSet = charset(CODEPAGE);
                loader.FieldTerminator = carattere(FIELDTERMINATOR);
                loader.LineTerminator = carattere(ROWTERMINATOR);
                loader.NumberOfLinesToSkip = Math.Max(0, Convert.ToInt32(FIRSTROW) - 1);
                loader.Columns.AddRange(colonne);
                loader.Expressions.Add("label = " + label);
                loader.Load();
                long primaRiga = Convert.ToInt64(comando(conn, "SELECT LAST_INSERT_ID()", new object[0]).ExecuteScalar());
                // righe con campi mancanti o in più: avvisi "Row N ..." del caricamento
                var errori = new List<string>();
                using (MySqlDataReader avvisi = comando(conn, "SHOW WARNINGS", new object[0]).ExecuteReader())
                {
                    while (avvisi.Read())
                    {
                        errori.Add(avvisi.GetString(2));
                    }
                }
                var scartate = new List<string>();
                foreach (string errore in errori)
                {
                    Match m = Regex.Match(errore, @"[Rr]ow (\d+)");
                    if (m.Success)
                    {
                        long rowNum = primaRiga + Convert.ToInt64(m.Groups[1].Value) - 1;
                        comando(conn, string.Format("DELETE FROM `{0}` WHERE RowNum = @r", dataSet), new object[] { "@r", rowNum }).ExecuteNonQuery();
                        scartate.Add(string.Format("{0}: {1}", fileName, errore));
                    }
                }
                if (scartate.Count > 0)
                {
                    File.AppendAllLines(cartella + errorFile, scartate);
                }
            }
            return riempi(new DS_Utility.RecordsDataTable(), string.Format("SELECT COUNT(*) AS RecordsIn FROM `{0}` WHERE label = @label", dataSet), "@label", label);
        }

        /// <summary>
        /// conversione dei dati grezzi del label; RecordsIn = righe convertite
        /// </summary>
        public DS_Utility.RecordsDataTable convert(string dataSet, int label)
        {
            return riempi(new DS_Utility.RecordsDataTable(), string.Format("CALL `usp_{0}_convert`(@label)", dataSet), "@label", label);
        }

        /// <summary>
        /// merge dei dati convertiti: le righe nuove entrano, le esistenti si aggiornano solo con
        /// flgUpdate
        /// </summary>
        public int merge(string dataSet, int label, bool flgUpdate)
        {
            return esegui(string.Format("CALL `usp_{0}_merge`(@label, @upd)", dataSet), "@label", label, "@upd", flgUpdate);
        }
    }
}

namespace C2P_Data.DS_UtilityTableAdapters
{
    /// <summary>
    /// gruppi matrici
    /// </summary>
    public class DiesGroupTableAdapter : importCsvAdapter
    {
        public DataTable GetData()
        {
            return riempi(new DataTable("DiesGroup"), "SELECT * FROM DiesGroup ORDER BY CodDiesGroup");
        }
    }

    /// <summary>
    /// costi di trasporto
    /// </summary>
    public class TranspCostTableAdapter : importCsvAdapter
    {
        public DataTable GetData()
        {
            return riempi(new DataTable("TranspCost"), "SELECT * FROM TranspCost ORDER BY TranspZone, CodInco");
        }
    }

    /// <summary>
    /// storico ordini per il report margini
    /// </summary>
    public class OrdersHistTableAdapter : importCsvAdapter
    {
        /// <summary>
        /// righe ordine importate e ancora in coda: numero, quantità, periodo
        /// </summary>
        public DataTable getNewStats()
        {
            return riempi(new DataTable("NewStats"), "SELECT COUNT(*) AS NumOrders, COALESCE(SUM(Qty), 0) AS TotQty, MIN(DtOrder) AS FirstOrder, MAX(DtOrder) AS LastOrder FROM OrdersHist WHERE CodQuote IS NULL");
        }

        /// <summary>
        /// righe ordine acquisite: prezzo reale contro costo calcolato e margine
        /// </summary>
        public DataTable getActStats()
        {
            return riempi(new DataTable("ActStats"), "SELECT COUNT(*) AS NumOrders, COALESCE(SUM(o.Qty), 0) AS TotQty, AVG(o.Price) AS AvgPrice, AVG(q.FVC * (1 + q.Charge)) AS AvgFullCost,"
                + " AVG(q.NetMar) AS AvgNetMar, COALESCE(SUM(q.NetMar * o.Qty), 0) AS TotNetMar, COALESCE(SUM(q.NetMar < 0), 0) AS NegativeOrders"
                + " FROM OrdersHist o JOIN QuoteFull_S q ON q.QuoteType = o.QuoteType AND q.CodQuote = o.CodQuote AND q.QuoteRev = 0");
        }

        /// <summary>
        /// righe ordine ancora da calcolare
        /// </summary>
        public DS_Utility.RecordsDataTable countRemaining()
        {
            return riempi(new DS_Utility.RecordsDataTable(), "SELECT COUNT(*) AS RecordsIn FROM OrdersHist WHERE CodQuote IS NULL");
        }

        /// <summary>
        /// calcola un blocco di recNum righe ordine come offerte (tipo quoteType) al prezzo reale
        /// </summary>
        public DS_Utility.RecordsDataTable generateNewQLR(string quoteType, string note, int recNum)
        {
            return riempi(new DS_Utility.RecordsDataTable(), "CALL usp_generateNewQLR(@qt, @note, @num)", "@qt", quoteType, "@note", note, "@num", recNum);
        }
    }

    /// <summary>
    /// coda del listino costi standard
    /// </summary>
    public class StdCostQueueTableAdapter : adapterBase
    {
        public DS_Utility.RecordsDataTable countRemaining()
        {
            return riempi(new DS_Utility.RecordsDataTable(), "SELECT COUNT(*) AS RecordsIn FROM StdCostQueue");
        }

        /// <summary>
        /// mette in coda per oggi tutte le coppie articolo / lega
        /// </summary>
        public int insertForDate(decimal RawMatCost, int batchQty)
        {
            return esegui("CALL usp_StdCost_insertForDate(@rmc, @bq)", "@rmc", RawMatCost, "@bq", batchQty);
        }

        /// <summary>
        /// calcola un blocco di numRows righe in coda come offerte (tipo quoteType); torna le
        /// righe rimaste
        /// </summary>
        public DS_Utility.RecordsDataTable generateNewQLC(int numRows, string note, string quoteType)
        {
            return riempi(new DS_Utility.RecordsDataTable(), "CALL usp_generateNewQLC(@num, @note, @qt)", "@num", numRows, "@note", note, "@qt", quoteType);
        }
    }

    /// <summary>
    /// listino costi standard per data (DataRif = yyyyMMdd)
    /// </summary>
    public class StdCostListTableAdapter : adapterBase
    {
        /// <summary>
        /// le date dei listini presenti, la più recente prima
        /// </summary>
        public DataTable getDates()
        {
            return riempi(new DataTable("Dates"), "SELECT DISTINCT DataRif, DATE_FORMAT(STR_TO_DATE(DataRif, '%Y%m%d'), '%d/%m/%Y') AS Label FROM StdCostList ORDER BY DataRif DESC");
        }

        public DataTable getByDate(int DataRif)
        {
            return riempi(new DataTable("StdCostList"), "SELECT * FROM v_StdCostList WHERE DataRif = @d ORDER BY CodItem, RawMat", "@d", DataRif);
        }

        /// <summary>
        /// elimina il listino del giorno e le sue offerte
        /// </summary>
        public int deleteByDate(DateTime day)
        {
            int dataRif = Convert.ToInt32(day.ToString("yyyyMMdd"));
            esegui("DELETE q FROM QuoteFull_S q JOIN StdCostList l ON q.QuoteType = l.QuoteType AND q.CodQuote = l.CodQuote WHERE l.DataRif = @d", "@d", dataRif);
            return esegui("DELETE FROM StdCostList WHERE DataRif = @d", "@d", dataRif);
        }
    }

    /// <summary>
    /// coda dei ticket di import
    /// </summary>
    public class Import_TicketListTableAdapter : adapterBase
    {
        /// <summary>
        /// nuovo ticket; torna la riga creata
        /// </summary>
        public DS_Utility.Import_TicketListDataTable InsertQuery(string nextCmd, string parametri, DateTime DtRich)
        {
            return riempi(new DS_Utility.Import_TicketListDataTable(), "INSERT INTO Import_TicketList (nextCmd, parametri, DtRich) VALUES (@cmd, @par, @dt); SELECT * FROM Import_TicketList WHERE NumTicket = LAST_INSERT_ID()",
                "@cmd", nextCmd, "@par", parametri, "@dt", DtRich);
        }

        /// <summary>
        /// ticket non elaborati richiesti entro upTo, in ordine di esecuzione
        /// </summary>
        public DS_Utility.Import_TicketListDataTable getPending(DateTime upTo)
        {
            return riempi(new DS_Utility.Import_TicketListDataTable(), "SELECT * FROM Import_TicketList WHERE FlgElab = 0 AND DtRich <= @dt ORDER BY DtRich, NumTicket", "@dt", upTo);
        }

        /// <summary>
        /// ticket richiesti tra from e upTo, elaborati o no
        /// </summary>
        public DS_Utility.Import_TicketListDataTable getRequested(DateTime from, DateTime upTo)
        {
            return riempi(new DS_Utility.Import_TicketListDataTable(), "SELECT * FROM Import_TicketList WHERE DtRich >= @from AND DtRich <= @dt ORDER BY DtRich, NumTicket", "@from", from, "@dt", upTo);
        }

        private static void log(int ticket, int prev, string testo, bool ok)
        {
            esegui("CALL usp_ImportLog(@t, @p, @txt, @ok, @err)", "@t", ticket, "@p", prev, "@txt", testo, "@ok", ok, "@err", !ok);
        }

        private static void chiudi(int ticket, bool ok)
        {
            esegui("UPDATE Import_TicketList SET FlgElab = 1, FlgOk = @ok, DtElab = COALESCE(DtElab, NOW()), DtFineElab = NOW() WHERE NumTicket = @t", "@ok", ok, "@t", ticket);
        }

        /// <summary>
        /// Esegue in ordine i ticket arrivati a scadenza: chiama la stored procedure nextCmd con il
        /// ticket e i parametri ("ticketPrecedente;percorso"). Un ticket concatenato aspetta il suo
        /// predecessore e fallisce se questo è fallito; i ticket più vecchi di maxTimeProcessOld
        /// minuti si chiudono come falliti. Le procedure di MariaDB non possono eseguire LOAD DATA,
        /// quindi i file CSV del percorso del ticket si caricano qui nelle loro tabelle grezze
        /// (nome file + "Raw") prima della procedura.
        /// </summary>
        public int processQueue(int maxTimeProcessOld)
        {
            int eseguiti = 0;
            foreach (DS_Utility.Import_TicketListRow scaduto in riempi(new DS_Utility.Import_TicketListDataTable(), "SELECT * FROM Import_TicketList WHERE FlgElab = 0 AND DtRich < @dt", "@dt", DateTime.Now.AddMinutes(-maxTimeProcessOld)))
            {
                log(scaduto.NumTicket, 0, "Ticket scaduto senza elaborazione", false);
                chiudi(scaduto.NumTicket, false);
            }
            foreach (DS_Utility.Import_TicketListRow ticket in getPending(DateTime.Now))
            {
                string[] par = ticket.parametri.Split(';');
                int prev = 0;
                int.TryParse(par[0], out prev);
                if (prev > 0)
                {
                    DataTable stato = riempi(new DataTable(), "SELECT FlgElab, FlgOk FROM Import_TicketList WHERE NumTicket = @t", "@t", prev);
                    if (stato.Rows.Count > 0 && !Convert.ToBoolean(stato.Rows[0]["FlgElab"]))
                    {
                        // il predecessore non è ancora elaborato: si aspetta
                        continue;
                    }
                    if (stato.Rows.Count == 0 || !Convert.ToBoolean(stato.Rows[0]["FlgOk"]))
                    {
                        log(ticket.NumTicket, prev, "Ticket precedente fallito", false);
                        chiudi(ticket.NumTicket, false);
                        continue;
                    }
                }
                esegui("UPDATE Import_TicketList SET DtElab = NOW() WHERE NumTicket = @t", "@t", ticket.NumTicket);
                log(ticket.NumTicket, prev, "Inizio " + ticket.nextCmd, true);
                bool ok = true;
                try
                {
                    if (par.Length > 1 && par[1] != "")
                    {
                        caricaFile(par[1], ticket.NumTicket);
                    }
                    esegui(string.Format("CALL `{0}`(@t, @par)", ticket.nextCmd), "@t", ticket.NumTicket, "@par", ticket.parametri);
                    log(ticket.NumTicket, prev, "Fine " + ticket.nextCmd, true);
                }
                catch (Exception exc)
                {
                    ok = false;
                    log(ticket.NumTicket, prev, exc.Message, false);
                }
                chiudi(ticket.NumTicket, ok);
                eseguiti++;
            }
            return eseguiti;
        }

        /// <summary>
        /// carica ogni file .csv della cartella nella tabella grezza omonima, se esiste
        /// </summary>
        private static void caricaFile(string cartella, int ticket)
        {
            string dir = SteamwareStrings.getFilePath(cartella).Replace('\\', '/');
            if (!Directory.Exists(dir))
            {
                return;
            }
            importCsvAdapter imp = new importCsvAdapter();
            foreach (string file in Directory.GetFiles(dir, "*.csv"))
            {
                string tabella = Path.GetFileNameWithoutExtension(file) + "Raw";
                if (Convert.ToInt32(scalare("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @t", "@t", tabella)) > 0)
                {
                    var letti = imp.import(tabella, dir.TrimEnd('/') + "/", Path.GetFileName(file), memLayer.ML.confReadString("FIELDTERMINATOR"), memLayer.ML.confReadString("ROWTERMINATOR"),
                        memLayer.ML.confReadString("FIRSTROW"), memLayer.ML.confReadString("CODEPAGE"), "error" + tabella + ".log", ticket);
                    log(ticket, 0, string.Format("Caricate {0} righe da {1}", letti[0].RecordsIn, Path.GetFileName(file)), true);
                }
            }
        }
    }
}

namespace C2P_Data.DS_ImpChainTableAdapters
{
    /// <summary>
    /// ticket di import per la griglia della pagina Import (stessa tabella di taImpTL)
    /// </summary>
    public class ImpTLTableAdapter : adapterBase
    {
        public DataTable getImportTL(int startRowIndex, int maximumRows)
        {
            return riempi(new DataTable("ImpTL"), "SELECT * FROM Import_TicketList ORDER BY NumTicket DESC LIMIT @start, @max", "@start", startRowIndex, "@max", maximumRows);
        }

        public int contaTicket()
        {
            return Convert.ToInt32(scalare("SELECT COUNT(*) FROM Import_TicketList"));
        }

        public int Insert(string nextCmd, string parametri, bool? FlgOk, bool? FlgElab, DateTime? DtElab, DateTime? DtFineElab, DateTime? DtRich)
        {
            return esegui("INSERT INTO Import_TicketList (nextCmd, parametri, FlgOk, FlgElab, DtElab, DtFineElab, DtRich) VALUES (@cmd, @par, @ok, @el, @de, @df, @dr)",
                "@cmd", nextCmd, "@par", parametri ?? "", "@ok", FlgOk ?? false, "@el", FlgElab ?? false, "@de", DtElab, "@df", DtFineElab, "@dr", DtRich ?? DateTime.Now);
        }

        public int Update(string nextCmd, string parametri, bool? FlgOk, bool? FlgElab, DateTime? DtElab, DateTime? DtFineElab, DateTime? DtRich, int Original_NumTicket)
        {
            return esegui("UPDATE Import_TicketList SET nextCmd = @cmd, parametri = @par, FlgOk = @ok, FlgElab = @el, DtElab = @de, DtFineElab = @df, DtRich = @dr WHERE NumTicket = @t",
                "@cmd", nextCmd, "@par", parametri ?? "", "@ok", FlgOk ?? false, "@el", FlgElab ?? false, "@de", DtElab, "@df", DtFineElab, "@dr", DtRich ?? DateTime.Now, "@t", Original_NumTicket);
        }

        public int Delete(int Original_NumTicket)
        {
            return esegui("DELETE FROM Import_TicketList WHERE NumTicket = @t", "@t", Original_NumTicket);
        }
    }

    /// <summary>
    /// righe di log di un ticket (NumTicket = Ticket, per le chiavi della griglia)
    /// </summary>
    public class ImpLOGTableAdapter : adapterBase
    {
        public DataTable getByTicket(int Ticket)
        {
            return riempi(new DataTable("ImpLOG"), "SELECT NumLog, Ticket, Ticket AS NumTicket, DataReg, PrevRefNumTck, TextData, FlgOk, FlgError FROM Import_Log WHERE Ticket = @t ORDER BY NumLog", "@t", Ticket);
        }

        public int InsertQuery(int Ticket, DateTime DataReg, int PrevRefNumTck, string TextData, bool FlgOk, bool FlgError)
        {
            return esegui("INSERT INTO Import_Log (Ticket, DataReg, PrevRefNumTck, TextData, FlgOk, FlgError) VALUES (@t, @d, @p, @txt, @ok, @err)",
                "@t", Ticket, "@d", DataReg, "@p", PrevRefNumTck, "@txt", TextData ?? "", "@ok", FlgOk, "@err", FlgError);
        }

        public int UpdateQuery(int Ticket, DateTime DataReg, int PrevRefNumTck, string TextData, bool FlgOk, bool FlgError, int Original_NumLog)
        {
            return esegui("UPDATE Import_Log SET Ticket = @t, DataReg = @d, PrevRefNumTck = @p, TextData = @txt, FlgOk = @ok, FlgError = @err WHERE NumLog = @n",
                "@t", Ticket, "@d", DataReg, "@p", PrevRefNumTck, "@txt", TextData ?? "", "@ok", FlgOk, "@err", FlgError, "@n", Original_NumLog);
        }

        public int DeleteQuery(int Original_NumLog)
        {
            return esegui("DELETE FROM Import_Log WHERE NumLog = @n", "@n", Original_NumLog);
        }
    }
}
