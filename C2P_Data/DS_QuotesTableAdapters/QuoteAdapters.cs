/*
 * Builds the MySQL-backed table adapters for quotes: a lazily built insert adapter for
 * QuoteFull_S, and the read, search, edit and copy operations on quotes, revisions and
 * simulations. Reads mostly go through QuoteFull_Q or QuoteList, while writes target QuoteFull_S.
 * Nearly every call passes SQL plus alternating name/value pairs to the static helpers riempi,
 * esegui and scalare of adapterBase, each opening its own connection. Edits run an UPDATE first
 * and then a stored procedure through ricalcola that reloads master data or recomputes costs.
 * Creation, cloning and new revisions run stored procedures whose result set is loaded back as the
 * new row.
 */
using MySqlConnector;
using System;

namespace C2P_Data.DS_QuotesTableAdapters
{
    /// <summary>
    /// altra metà di QuoteFull_STableAdapter: l'adapter con il comando di insert delle 83 colonne
    /// di QuoteFull_S, nell'ordine dei parametri di Insert
    /// </summary>
    public partial class QuoteFull_STableAdapter
    {
        /// <summary>
        /// This order sets both the column list and the parameter list of the INSERT, so adding a
        /// column takes one entry here. The names go into the SQL unquoted.
        /// </summary>
        private static readonly string[] colonne = {
            "Vers", "QuoteType", "CodQuote", "QuoteRev", "IdxQState", "CodClient", "ClientName", "CodItem",
            "CodItemGroup", "RawMat", "UnitWeight", "BatchQty", "CodInco", "TranspZone", "KeyAM", "Note",
            "PriceOff", "CodClientAssoc", "ClientNameAssoc", "ItemDescr", "CodifProfilo", "ClasseMerc",
            "TipoDies", "CodDiesGroup", "DiamDies", "HoleNumDies", "DiesPrice_avg", "DiesPrice",
            "SamplePrice", "DiesPriceClientQuote", "DiesExpLife", "DiesEOLife", "DiesTecLife",
            "DiesCommLife", "MonthSalesPrev", "DiesByClass", "NumDiesInList", "NumDiesExaust", "CodPlant",
            "KeyAMIL", "KgTeo", "NumSMED", "QuotaMan", "PRMWeight", "PWeight", "PTare", "LivPackage",
            "LivPackageDett", "RawMatCost", "RawMatExtraCost", "RawMatFullCost", "CodPackag", "PkgDesc",
            "FSR", "ProvvCost", "EECost", "GasCost", "DiesCost", "PackCost", "TranspCost", "SellCost01",
            "RefCost01", "SellCost04", "RefCost04", "WSR01_avg", "WSR01", "MSR01_avg", "MSR01",
            "NetProd01_avg", "NetProd01", "FC4UG01", "VC4UG01", "OH4UG01", "SC4UG01", "DSR_avg", "DSR",
            "NetProd04", "FC4UG04", "VC4UG04", "FVC", "Charge", "valid", "errorScore"
        };

        /// <summary>
        /// Created on the first read of Adapter and reused by that instance afterwards.
        /// </summary>
        private MySqlDataAdapter _adapter;

        protected internal MySqlDataAdapter Adapter
        {
            get
            {
                // The command is built once. The connection string is read at that moment, so
                // later config changes do not reach an adapter already built.
                if (_adapter == null)
                {
                    // The format gives, for the first two names, "INSERT INTO QuoteFull_S (Vers,
                    // QuoteType, ...) VALUES (@Vers, @QuoteType, ...)". The "@" in the format
                    // prefixes the first name, and the ", @" separator prefixes the rest.
                    MySqlCommand cmd = new MySqlCommand(string.Format("INSERT INTO QuoteFull_S ({0}) VALUES (@{1})",
                        string.Join(", ", colonne), string.Join(", @", colonne)), new MySqlConnection(adapterBase.connString));
                    foreach (string col in colonne)
                    {
                        // One parameter per column, in the same order and under the same name as
                        // the placeholder. Each starts with a null value.
                        cmd.Parameters.Add(new MySqlParameter("@" + col, null));
                    }
                    _adapter = new MySqlDataAdapter();
                    // Only InsertCommand is set. The adapter has no select, update or delete
                    // command.
                    _adapter.InsertCommand = cmd;
                }
                return _adapter;
            }
        }
    }

    /// <summary>
    /// offerte complete (QuoteFull_Q)
    /// </summary>
    public class QuoteFull_QTableAdapter : adapterBase
    {
        /// <summary>
        /// Reads the view row of one quote by its full key of type, code and revision. A key that
        /// is not found gives an empty table.
        /// </summary>
        public DS_Quotes.QuoteFull_QDataTable getByKey(string QuoteType, long CodQuote, int QuoteRev, string flag)
        {
            return riempi(new DS_Quotes.QuoteFull_QDataTable(), "SELECT * FROM QuoteFull_Q WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr",
                "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev);
        }

        /// <summary>
        /// l'ultima offerta creata (CodQuote massimo); senza offerte una riga vuota (CodQuote 0)
        /// </summary>
        public DS_Quotes.QuoteFull_QDataTable getLast()
        {
            // The one-row derived table LEFT JOINed on 1 = 1 always yields exactly one row. With
            // no quotes, every column of that row is NULL. Otherwise it is the highest revision of
            // the highest CodQuote.
            return riempi(new DS_Quotes.QuoteFull_QDataTable(), "SELECT q.* FROM (SELECT 1) x LEFT JOIN (SELECT * FROM QuoteFull_Q ORDER BY CodQuote DESC, QuoteRev DESC LIMIT 1) q ON 1 = 1");
        }

        /// <summary>
        /// nuova offerta con i dati delle anagrafiche e i costi calcolati
        /// </summary>
        public DS_Quotes.QuoteFull_QDataTable insertNew(string QuoteType, string CodClient, string CodItem, string CodItemGroup, string RawMat, decimal RawMatCost, decimal RawMatExtraCost, int BatchQty, string CodInco, string Note, string UserName)
        {
            // The procedure's result set fills the table. insNew relies on this and reads row 0 as
            // the quote just created.
            return riempi(new DS_Quotes.QuoteFull_QDataTable(), "CALL usp_QuoteInsertNew(@qt, @cc, @ci, @cig, @rm, @rmc, @rme, @bq, @inco, @note, @user)",
                "@qt", QuoteType, "@cc", CodClient, "@ci", CodItem, "@cig", CodItemGroup, "@rm", RawMat, "@rmc", RawMatCost,
                "@rme", RawMatExtraCost, "@bq", BatchQty, "@inco", CodInco, "@note", Note, "@user", UserName);
        }

        /// <summary>
        /// stato del workflow: 0 aperta, 1 inviata, 2 consolidata, 3 rilasciata
        /// </summary>
        public int updateQState(string QuoteType, long CodQuote, int QuoteRev, int IdxQState, string UserName)
        {
            // Changes only the state and the audit fields of the stored row. Unlike the other
            // edits, no recalculation procedure follows. It returns the affected row count, which
            // is 0 for an unknown key.
            return esegui("UPDATE QuoteFull_S SET IdxQState = @st, UserMod = @user, DtMod = NOW() WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr",
                "@st", IdxQState, "@user", UserName, "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev);
        }

        /// <summary>
        /// Deletes one revision from QuoteFull_S and returns the number of rows removed.
        /// </summary>
        public int DeleteQuery(string QuoteType, long CodQuote, int QuoteRev)
        {
            return esegui("DELETE FROM QuoteFull_S WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr", "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev);
        }

        /// <summary>
        /// numero di offerte che rispondono ai filtri dell'archivio ("" = tutti, QuoteType "*" =
        /// tutti i tipi, IdxQState negativo = tutti gli stati, searchVal nel testo)
        /// </summary>
        public object fullDataCount(string CodClient, string CodItem, string RawMat, DateTime dtFrom, DateTime dtTo, int batchMin, int batchMax, string QuoteType, int IdxQState, string searchVal)
        {
            // Uses the same FROM/WHERE text and parameters as getArchive, so the count matches the
            // archive rows. ExecuteScalar returns the COUNT as a boxed object.
            return scalare("SELECT COUNT(*)" + filtroArchivio, parametriArchivio(CodClient, CodItem, RawMat, dtFrom, dtTo, batchMin, batchMax, QuoteType, IdxQState, searchVal));
        }

        /// <summary>
        /// le offerte dell'archivio con gli stessi filtri di fullDataCount, le più recenti prima
        /// </summary>
        public System.Data.DataTable getArchive(string CodClient, string CodItem, string RawMat, DateTime dtFrom, DateTime dtTo, int batchMin, int batchMax, string QuoteType, int IdxQState, string searchVal)
        {
            // Sorting by DtIns, then CodQuote, then QuoteRev, all descending, keeps revisions of
            // the same code adjacent when the insert times match.
            return riempi(new System.Data.DataTable("Archive"), "SELECT QuoteType, CodQuote, QuoteRev, IdxQState, CodClient, ClientName, CodItem, ItemDescr, RawMat, BatchQty, CodInco, PriceOff, FVC, NetMar, OfferResult, UserMod, DtIns"
                + filtroArchivio + " ORDER BY DtIns DESC, CodQuote DESC, QuoteRev DESC", parametriArchivio(CodClient, CodItem, RawMat, dtFrom, dtTo, batchMin, batchMax, QuoteType, IdxQState, searchVal));
        }

        private const string filtroArchivio = " FROM QuoteFull_Q WHERE (@cc = '' OR CodClient = @cc) AND (@ci = '' OR CodItem = @ci) AND (@rm = '' OR RawMat = @rm)"
            + " AND DtIns >= @dtFrom AND DtIns < @dtTo AND BatchQty BETWEEN @bMin AND @bMax AND (@qt = '*' OR QuoteType = @qt)"
            + " AND (@st < 0 OR IdxQState = @st) AND (@sv = '' OR CONCAT_WS(' ', CodClient, ClientName, CodItem, ItemDescr, RawMat, Note) LIKE CONCAT('%', @sv, '%'))";

        /// <summary>
        /// Null text arguments become the "all" sentinels ("" or "*"). Passed on as DBNull, the
        /// comparisons would be NULL and would exclude every row. Dates and batch limits have no
        /// sentinel, so callers wanting everything must pass a wide range.
        /// </summary>
        private static object[] parametriArchivio(string CodClient, string CodItem, string RawMat, DateTime dtFrom, DateTime dtTo, int batchMin, int batchMax, string QuoteType, int IdxQState, string searchVal)
        {
            return new object[] { "@cc", CodClient ?? "", "@ci", CodItem ?? "", "@rm", RawMat ?? "", "@dtFrom", dtFrom, "@dtTo", dtTo, "@bMin", batchMin, "@bMax", batchMax,
                "@qt", QuoteType ?? "*", "@st", IdxQState, "@sv", searchVal ?? "" };
        }

        /// <summary>
        /// dopo la modifica: la procedura che ricarica le anagrafiche o ricalcola i costi dell'offerta
        /// </summary>
        private static int ricalcola(string procedura, string QuoteType, long CodQuote, int QuoteRev, int righe)
        {
            // Runs after the UPDATE, because the UPDATE is evaluated as ricalcola's argument
            // before the call. The procedure therefore sees the new values. It runs even when the
            // UPDATE matched no rows.
            esegui("CALL " + procedura + "(@qt, @cq, @qr)", "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev);
            // Returns the UPDATE's row count. The procedure's outcome is not returned.
            return righe;
        }

        /// <summary>
        /// testata: cliente, lega, costi materia prima, lotto, resa, agente, esito, nota; ricarica
        /// le anagrafiche e ricalcola i costi
        /// </summary>
        public int updateHeader(string QuoteType, long CodQuote, int QuoteRev, string CodClient, string RawMat, decimal RawMatCost, decimal RawMatExtraCost,
            int BatchQty, string CodInco, string Agente, string OfferResult, string KoReason, string Note)
        {
            // Nulls become defaults before the write: Agente becomes "", KoReason "NA" and Note
            // "-". OfferResult passes through as is, so null becomes DBNull. usp_QuoteLoadMaster
            // then reloads the master data for the new client or alloy.
            return ricalcola("usp_QuoteLoadMaster", QuoteType, CodQuote, QuoteRev, esegui("UPDATE QuoteFull_S SET CodClient = @cc, RawMat = @rm, RawMatCost = @rmc, RawMatExtraCost = @rme, BatchQty = @bq, CodInco = @inco,"
                + " Agente = @ag, OfferResult = @or, KoReason = @ko, Note = @note, DtMod = NOW() WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr",
                "@cc", CodClient, "@rm", RawMat, "@rmc", RawMatCost, "@rme", RawMatExtraCost, "@bq", BatchQty, "@inco", CodInco, "@ag", Agente ?? "",
                "@or", OfferResult, "@ko", KoReason ?? "NA", "@note", Note ?? "-", "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev));
        }

        /// <summary>
        /// foglio costi: correzione dei costi unitari da anagrafica; ricalcola
        /// </summary>
        public int updateCosts(string QuoteType, long CodQuote, int QuoteRev, decimal EECost, decimal GasCost, decimal PackCost, decimal TranspCost)
        {
            // Stores the four unit-cost overrides and then calls usp_QuoteCompute. No master-data
            // reload is needed, since the client and item stay the same.
            return ricalcola("usp_QuoteCompute", QuoteType, CodQuote, QuoteRev, esegui("UPDATE QuoteFull_S SET EECost = @ee, GasCost = @gas, PackCost = @pack, TranspCost = @tr, DtMod = NOW() WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr",
                "@ee", EECost, "@gas", GasCost, "@pack", PackCost, "@tr", TranspCost, "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev));
        }

        /// <summary>
        /// quotazione: prezzo offerto; ricalcola provvigione e margine
        /// </summary>
        public int updatePrice(string QuoteType, long CodQuote, int QuoteRev, decimal PriceOff)
        {
            // Only the offered price changes. usp_QuoteCompute then recomputes the values that
            // depend on it.
            return ricalcola("usp_QuoteCompute", QuoteType, CodQuote, QuoteRev, esegui("UPDATE QuoteFull_S SET PriceOff = @p, DtMod = NOW() WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr",
                "@p", PriceOff, "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev));
        }

        /// <summary>
        /// simulazione, testata: cliente, gruppo prodotto, lega e costi, lotto, resa, agente, esito,
        /// nota; i dati delle sezioni restano, si ricalcola
        /// </summary>
        public int updateSimHeader(string QuoteType, long CodQuote, int QuoteRev, string CodClient, string CodItemGroup, string RawMat, decimal RawMatCost,
            decimal RawMatExtraCost, int BatchQty, string CodInco, string Agente, string OfferResult, string KoReason, string Note)
        {
            // Same defaults as updateHeader, but this one also writes CodItemGroup and calls
            // usp_SimReload instead of usp_QuoteLoadMaster.
            return ricalcola("usp_SimReload", QuoteType, CodQuote, QuoteRev, esegui("UPDATE QuoteFull_S SET CodClient = @cc, CodItemGroup = @cig, RawMat = @rm, RawMatCost = @rmc, RawMatExtraCost = @rme,"
                + " BatchQty = @bq, CodInco = @inco, Agente = @ag, OfferResult = @or, KoReason = @ko, Note = @note, DtMod = NOW() WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr",
                "@cc", CodClient, "@cig", CodItemGroup, "@rm", RawMat, "@rmc", RawMatCost, "@rme", RawMatExtraCost, "@bq", BatchQty, "@inco", CodInco, "@ag", Agente ?? "",
                "@or", OfferResult, "@ko", KoReason ?? "NA", "@note", Note ?? "-", "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev));
        }

        /// <summary>
        /// valore facoltativo digitato: null se vuoto
        /// </summary>
        private static decimal? numOrNull(string valore)
        {
            // Blank or whitespace text gives null, which comando sends as DBNull. Other text is
            // parsed in the current culture: under a culture with a decimal comma, "12,5" gives
            // 12.5. Text that does not parse throws before any SQL runs.
            return string.IsNullOrWhiteSpace(valore) ? (decimal?)null : decimal.Parse(valore, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// simulazione, matrici
        /// </summary>
        public int updateSimDies(string QuoteType, long CodQuote, int QuoteRev, string CodDiesGroup, string DiamDies, string HoleNumDies, decimal DiesPrice,
            decimal SamplePrice, decimal DiesPriceClientQuote, decimal DiesTecLife, decimal DiesCommLife, int MonthSalesPrev, bool DiesByClass)
        {
            // The diameter and hole count arrive as text and go through numOrNull. A parse failure
            // there aborts both the UPDATE and the reload.
            return ricalcola("usp_SimReload", QuoteType, CodQuote, QuoteRev, esegui("UPDATE QuoteFull_S SET CodDiesGroup = @dg, DiamDies = @diam, HoleNumDies = @holes, DiesPrice = @dp,"
                + " SamplePrice = @sp, DiesPriceClientQuote = @dpc, DiesTecLife = @life, DiesCommLife = @comm, MonthSalesPrev = @msp, DiesByClass = @byc, DtMod = NOW()"
                + " WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr",
                "@dg", CodDiesGroup, "@diam", numOrNull(DiamDies), "@holes", numOrNull(HoleNumDies), "@dp", DiesPrice, "@sp", SamplePrice, "@dpc", DiesPriceClientQuote,
                "@life", DiesTecLife, "@comm", DiesCommLife, "@msp", MonthSalesPrev, "@byc", DiesByClass, "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev));
        }

        /// <summary>
        /// simulazione, parametri di estrusione: stabilimento, tipo matrice, peso al metro, sfridi di
        /// simulazione
        /// </summary>
        public int updateSimExtrPar(string QuoteType, long CodQuote, int QuoteRev, string CodPlant, string TipoDies, decimal UnitWeight, decimal WSR01_sim, decimal MSR01_sim)
        {
            // Writes the plant, die type, unit weight and the two simulation scrap values, then
            // calls usp_SimReload.
            return ricalcola("usp_SimReload", QuoteType, CodQuote, QuoteRev, esegui("UPDATE QuoteFull_S SET CodPlant = @cp, TipoDies = @td, UnitWeight = @uw, WSR01_sim = @wsr, MSR01_sim = @msr, DtMod = NOW()"
                + " WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr",
                "@cp", CodPlant, "@td", TipoDies, "@uw", UnitWeight, "@wsr", WSR01_sim, "@msr", MSR01_sim, "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev));
        }

        /// <summary>
        /// simulazione, imballo: collo, pesi, scarto di simulazione
        /// </summary>
        public int updateSimPackPar(string QuoteType, long CodQuote, int QuoteRev, string CodPackag, string PWeight, string PTare, decimal DSR_sim)
        {
            // A null package code is stored as "". The weight and tare texts follow numOrNull's
            // rules.
            return ricalcola("usp_SimReload", QuoteType, CodQuote, QuoteRev, esegui("UPDATE QuoteFull_S SET CodPackag = @pk, PWeight = @pw, PTare = @pt, DSR_sim = @dsr, DtMod = NOW()"
                + " WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr",
                "@pk", CodPackag ?? "", "@pw", numOrNull(PWeight), "@pt", numOrNull(PTare), "@dsr", DSR_sim, "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev));
        }

        /// <summary>
        /// le leghe per un articolo: isNew se l'articolo non è mai stato quotato in quella lega
        /// </summary>
        public System.Data.DataTable getVariants(string CodItem)
        {
            // Returns one row for every alloy in RawMat, ordered by code. isNew is true when no
            // stored quote of any type or revision pairs this item with that alloy.
            return riempi(new System.Data.DataTable("Variants"), "SELECT r.RawMat, r.RawMatDescr, r.ExtraMatCost, NOT EXISTS (SELECT 1 FROM QuoteFull_S q WHERE q.CodItem = @ci AND q.RawMat = r.RawMat) AS isNew FROM RawMat r ORDER BY r.RawMat",
                "@ci", CodItem);
        }

        /// <summary>
        /// lotto minimo e massimo (due righe) delle offerte create nel periodo; le date sono
        /// codificate yyMMddHHmm
        /// </summary>
        public DS_Quotes.QuoteFull_QDataTable getMinMax(long dateLow, long dateHigh)
        {
            // Returns two rows: the minimum first and the maximum second. UNION ALL takes its
            // column name from the first SELECT. Each DtIns is turned into a yyMMddHHmm number, so
            // a quote inserted at 10:30 becomes a ten-digit value ending in 1030, and BETWEEN
            // compares it numerically and inclusively. With no quotes in the range, both rows hold
            // NULL.
            return riempi(new DS_Quotes.QuoteFull_QDataTable(), "SELECT MIN(BatchQty) AS BatchQty FROM QuoteFull_Q WHERE CAST(DATE_FORMAT(DtIns, '%y%m%d%H%i') AS UNSIGNED) BETWEEN @lo AND @hi"
                + " UNION ALL SELECT MAX(BatchQty) FROM QuoteFull_Q WHERE CAST(DATE_FORMAT(DtIns, '%y%m%d%H%i') AS UNSIGNED) BETWEEN @lo AND @hi",
                "@lo", dateLow, "@hi", dateHigh);
        }

        /// <summary>
        /// le offerte di un ticket di stampa, nell'ordine di richiesta
        /// </summary>
        public DS_Quotes.QuoteFull_QDataTable repOffersByTicket(int ticket)
        {
            // Because of the inner join, queue entries whose quote no longer exists are left out.
            return riempi(new DS_Quotes.QuoteFull_QDataTable(), "SELECT q.* FROM ReportQueue r JOIN QuoteFull_Q q ON q.QuoteType = r.QuoteType AND q.CodQuote = r.CodQuote AND q.QuoteRev = r.QuoteRev WHERE r.Ticket = @t ORDER BY r.IdxRow",
                "@t", ticket);
        }
    }

    /// <summary>
    /// dati stampabili delle offerte (sito report): per ticket, o la sola offerta di paramS con
    /// ticket 0
    /// </summary>
    public class PrintQuoteTableAdapter : QuoteFull_QTableAdapter
    {
        /// <summary>
        /// Ticket values of zero or below fall through to the single-quote path.
        /// </summary>
        public DS_Quotes.QuoteFull_QDataTable GetData(int ticket, string paramS)
        {
            if (ticket > 0)
            {
                // The rows come in the queue's IdxRow order.
                return repOffersByTicket(ticket);
            }
            // Splits on '&' and '=', so "QuoteType=S&CodQuote=125&QuoteRev=2" yields three
            // entries.
            var par = leggiParam(paramS);
            // With that string, the call becomes getByKey("S", 125, 2, "N"). A missing key throws
            // from the dictionary indexer, and an empty number throws from Convert.
            return getByKey(par["QuoteType"], Convert.ToInt64(par["CodQuote"]), Convert.ToInt32(par["QuoteRev"]), "N");
        }
    }

    /// <summary>
    /// elenco offerte (tabella QuoteList)
    /// </summary>
    public class QuoteList_QTableAdapter : adapterBase
    {
        /// <summary>
        /// The same key lookup as QuoteFull_QTableAdapter.getByKey, but over QuoteList.
        /// </summary>
        public DS_Quotes.QuoteListDataTable getByKey(string QuoteType, long CodQuote, int QuoteRev)
        {
            return riempi(new DS_Quotes.QuoteListDataTable(), "SELECT * FROM QuoteList WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr",
                "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev);
        }

        /// <summary>
        /// offerte del cliente / articolo / lega scelti ("" = tutti), le più recenti prima
        /// </summary>
        public DS_Quotes.QuoteListDataTable getBySearch(string codClient, string CodItem, string RawMat)
        {
            // COALESCE makes null and "" both mean "any". The result holds at most the 100 most
            // recently modified quotes.
            return riempi(new DS_Quotes.QuoteListDataTable(), "SELECT * FROM QuoteList WHERE (COALESCE(@cc, '') = '' OR CodClient = @cc) AND (COALESCE(@ci, '') = '' OR CodItem = @ci)"
                + " AND (COALESCE(@rm, '') = '' OR RawMat = @rm) ORDER BY DtMod DESC LIMIT 100", "@cc", codClient, "@ci", CodItem, "@rm", RawMat);
        }

        /// <summary>
        /// tutte le revisioni di un'offerta
        /// </summary>
        public DS_Quotes.QuoteListDataTable getRevisions(string QuoteType, long CodQuote)
        {
            // Every revision of one type and code, with the highest QuoteRev first.
            return riempi(new DS_Quotes.QuoteListDataTable(), "SELECT * FROM QuoteList WHERE QuoteType = @qt AND CodQuote = @cq ORDER BY QuoteRev DESC", "@qt", QuoteType, "@cq", CodQuote);
        }

        /// <summary>
        /// nuova offerta; il gruppo articoli è quello dell'articolo
        /// </summary>
        public DS_Quotes.QuoteListDataTable insNew(string QuoteType, string CodClient, string CodItem, string RawMat, decimal RawMatCost, decimal RawMatExtraCost, int BatchQty, string CodInco, string Note, string UserName)
        {
            // Creates the quote through the full-quote adapter with an empty CodItemGroup. Row 0
            // is the created quote, and an empty result would throw here.
            DS_Quotes.QuoteFull_QRow riga = DtProxy.man.taQFQ.insertNew(QuoteType, CodClient, CodItem, "", RawMat, RawMatCost, RawMatExtraCost, BatchQty, CodInco, Note, UserName)[0];
            // Reads the new quote again through QuoteList, so callers get the list-shaped row.
            return getByKey(riga.QuoteType, riga.CodQuote, riga.QuoteRev);
        }

        /// <summary>
        /// copia con un nuovo CodQuote, del tipo richiesto
        /// </summary>
        public DS_Quotes.QuoteListDataTable clone(string newQuoteType, string UserName, string QuoteType, long CodQuote, int QuoteRev)
        {
            // The procedure's result set, loaded into a list table, is the copy.
            return riempi(new DS_Quotes.QuoteListDataTable(), "CALL usp_QuoteClone(@nqt, @user, @qt, @cq, @qr)",
                "@nqt", newQuoteType, "@user", UserName, "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev);
        }

        /// <summary>
        /// simulazione (tipo S) dal preventivo di quel codice e revisione, di qualunque tipo
        /// (CodQuote è un solo numero per tutti i tipi)
        /// </summary>
        public DS_Quotes.QuoteListDataTable makeSim(long CodQuote, int QuoteRev, string UserName)
        {
            // Finds the source type from code and revision alone. If no row matches, scalare
            // returns null and Convert.ToString turns it into "". If several rows match,
            // ExecuteScalar takes the first.
            string tipo = Convert.ToString(scalare("SELECT QuoteType FROM QuoteFull_S WHERE CodQuote = @cq AND QuoteRev = @qr", "@cq", CodQuote, "@qr", QuoteRev));
            // Always clones into type "S", keeping the source quote as it is.
            return clone("S", UserName, tipo, CodQuote, QuoteRev);
        }

        /// <summary>
        /// nuova revisione: stesso CodQuote, QuoteRev successiva
        /// </summary>
        public DS_Quotes.QuoteListDataTable newRev(string QuoteType, long CodQuote, int QuoteRev, string UserName)
        {
            // The row returned by usp_QuoteNewRev fills the table, so callers get the new
            // revision.
            return riempi(new DS_Quotes.QuoteListDataTable(), "CALL usp_QuoteNewRev(@qt, @cq, @qr, @user)",
                "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev, "@user", UserName);
        }
    }

    /// <summary>
    /// controllo completezza: checkOk se i costi sono calcolati senza dati mancanti
    /// </summary>
    public class QuoteCheckOk_QTableAdapter : adapterBase
    {
        public DS_Quotes.QuoteCheckOk_QDataTable GetData(string QuoteType, long CodQuote, int QuoteRev)
        {
            // Exposes the stored valid flag under the name checkOk. An unknown key gives no rows.
            return riempi(new DS_Quotes.QuoteCheckOk_QDataTable(), "SELECT QuoteType, CodQuote, QuoteRev, valid AS checkOk FROM QuoteFull_S WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr",
                "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev);
        }
    }

    /// <summary>
    /// ultima revisione di un'offerta
    /// </summary>
    public class QuoteLast_QTableAdapter : adapterBase
    {
        public DS_Quotes.QuoteLast_QDataTable GetData(string QuoteType, long CodQuote)
        {
            // GROUP BY yields no row at all when the quote does not exist, rather than a NULL
            // lastRev.
            return riempi(new DS_Quotes.QuoteLast_QDataTable(), "SELECT QuoteType, CodQuote, MAX(QuoteRev) AS lastRev FROM QuoteFull_S WHERE QuoteType = @qt AND CodQuote = @cq GROUP BY QuoteType, CodQuote",
                "@qt", QuoteType, "@cq", CodQuote);
        }
    }

    /// <summary>
    /// costo materia prima di un'offerta (idx = materia prima, una sola per offerta)
    /// </summary>
    public class QuoteRM_QTableAdapter : adapterBase
    {
        public DS_Quotes.QuoteRM_QDataTable getByKey(string QuoteType, long CodQuote, int QuoteRev, int idx)
        {
            // Reads the single alloy and its two costs stored on that revision.
            return riempi(new DS_Quotes.QuoteRM_QDataTable(), "SELECT RawMat, RawMatCost, RawMatExtraCost FROM QuoteFull_S WHERE QuoteType = @qt AND CodQuote = @cq AND QuoteRev = @qr",
                "@qt", QuoteType, "@cq", CodQuote, "@qr", QuoteRev);
        }
    }
}
