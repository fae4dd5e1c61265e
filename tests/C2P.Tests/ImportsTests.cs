/*
 * Calls the data layer directly, through the table adapters on DtProxy.man and the timer of
 * C2P_service. It checks the daily import chain, the CSV import, the standard cost list and the
 * margin report. The CSV tests follow one order: import reads the file into a raw table at a
 * label, convert checks and types the rows, and merge writes them into the real table. Files are
 * written under /tmp/c2p-test and handed to import as a backslash path. Tests that empty
 * Import_TicketList share the "coda import" collection so that they never run at the same time.
 */
using C2P_CronJob;
using C2P_Data;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace C2P.Tests
{
    /// <summary>
    /// data layer: catena di import del servizio, import CSV, listino costi standard,
    /// report margini
    /// </summary>
    [Collection("coda import")]
    public class ImportsTests
    {
        private const string cartellaTest = "/tmp/c2p-test/";

        /// <summary>
        /// Joins the rows with \n and ends with one more. Returns the folder in the form import
        /// expects: "import/" becomes \tmp\c2p-test\import\.
        /// </summary>
        private static string scriviCsv(string cartella, string nome, params string[] righe)
        {
            Directory.CreateDirectory(cartellaTest + cartella);
            File.WriteAllText(cartellaTest + cartella + nome, string.Join("\n", righe) + "\n");
            return "\\tmp\\c2p-test\\" + cartella.Replace('/', '\\');
        }

        [Fact]
        public void ServiceTimer_ProcessesTheDailyChainOnTheImportedFiles()
        {
            string k = Db.NewCode();
            scriviCsv("import/", "PDM_Items.csv", "CodItem;ItemDescr;CodItemGroup;UnitWeight;CodDiesGroup;DiesPrice;DiesTecLife;CodPlant;CodPackag",
                k + "I;Profilo PDM;" + k + "G;1,25;;1500;30000;" + k + "P;");
            scriviCsv("import/", "PDM_Costs.csv", "CodPlant;CodItemGroup;NetProd01;WSR01;MSR01;FC4UG01;VC4UG01;OH4UG01;SC4UG01;NetProd04;DSR;FC4UG04;VC4UG04",
                k + "P;" + k + "G;900;0.1;0.02;300;200;100;500;2000;0.01;50;50");
            // With no tickets at all, the first tick finds no chain for the day and queues a new
            // one.
            Db.Scalar("DELETE FROM Import_TicketList");
            var servizio = new C2P_service();

            servizio.OnTimer(null, null);
            // i passi 2 e 3 sono richiesti 1 e 2 minuti dopo il primo: li si porta a ora
            Db.Scalar("UPDATE Import_TicketList SET DtRich = NOW() WHERE FlgElab = 0");
            servizio.OnTimer(null, null);

            Assert.Equal(k + "G", Db.Scalar("SELECT CodItemGroup FROM Items WHERE CodItem = @p0", k + "I"));
            Assert.Equal(1.25m, Convert.ToDecimal(Db.Scalar("SELECT UnitWeight FROM Items WHERE CodItem = @p0", k + "I")));
            Assert.Equal(900m, Convert.ToDecimal(Db.Scalar("SELECT NetProd01 FROM Cost2Plant WHERE CodPlant = @p0", k + "P")));
            // Processing consumes the input file, so it is gone from the import folder.
            Assert.False(File.Exists(cartellaTest + "import/PDM_Items.csv"));
            // Nothing is left pending even two days ahead, so every queued step has run.
            var catena = DtProxy.man.taImpTL.getPending(DateTime.Now.AddDays(2));
            Assert.Equal(0, catena.Count);
            long ultimo = Convert.ToInt64(Db.Scalar("SELECT MAX(NumTicket) FROM Import_TicketList"));
            // The three most recent tickets, ultimo-2 to ultimo, all ended with FlgOk = 1.
            Assert.Equal(3L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM Import_TicketList WHERE NumTicket > @p0 - 3 AND FlgOk = 1", ultimo)));
            Assert.Contains("Merge di 1 articoli", (string)Db.Scalar("SELECT GROUP_CONCAT(TextData) FROM Import_Log WHERE Ticket = @p0", ultimo));

            // la catena del giorno è elaborata: il tick successivo non la rimette in coda
            servizio.OnTimer(null, null);
            // If the chain were queued again, the highest ticket number would grow.
            Assert.Equal(ultimo, Convert.ToInt64(Db.Scalar("SELECT MAX(NumTicket) FROM Import_TicketList")));
        }

        [Fact]
        public void ServiceTimer_OverlappingTicksQueueTheDailyChainOnce()
        {
            Db.Scalar("DELETE FROM Import_TicketList");
            var servizio = new C2P_service();
            // The barrier releases both threads together, so the two OnTimer calls overlap. Only
            // three rows, one chain of three steps, may come out of them.
            var partenza = new System.Threading.Barrier(2);
            var ticks = Enumerable.Range(0, 2).Select(i => new System.Threading.Thread(() =>
            {
                partenza.SignalAndWait();
                servizio.OnTimer(null, null);
            })).ToList();
            ticks.ForEach(t => t.Start());
            ticks.ForEach(t => t.Join());
            Assert.Equal(3L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM Import_TicketList")));
        }

        [Fact]
        public void ChainedTicket_FailsWhenItsPredecessorFailed()
        {
            var primo = DtProxy.man.taImpTL.InsertQuery("usp_PDM_Missing", "0;", DateTime.Now)[0].NumTicket;
            // The second ticket names the first, as primo followed by ';', in its predecessor
            // field, so its outcome depends on the first one.
            var secondo = DtProxy.man.taImpTL.InsertQuery("usp_PDM_Convert", primo + ";", DateTime.Now)[0].NumTicket;

            DtProxy.man.taImpTL.processQueue(1440);

            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT FlgOk FROM Import_TicketList WHERE NumTicket = @p0", primo)));
            // The expression is 0 only when FlgOk is 0 and FlgElab is 1. An unprocessed ticket
            // would give 2 or 3, so the second ticket must be processed and failed.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT FlgOk + 2 * (1 - FlgElab) FROM Import_TicketList WHERE NumTicket = @p0", secondo)));
            Assert.Contains("precedente fallito", (string)Db.Scalar("SELECT GROUP_CONCAT(TextData) FROM Import_Log WHERE Ticket = @p0", secondo));
        }

        [Fact]
        public void CsvImport_LoadsConvertsMergesAndRejectsMalformedRows()
        {
            string k = Db.NewCode();
            string cartella = scriviCsv(k + "/", "DiesGroupRaw.csv", "CodDiesGroup;DiesPrice_avg;DiesTecLife",
                k + "A;1200,5;30000", k + "B;900", k + "C;800;20000");
            var ta = DtProxy.man.taDGD;

            // Passes ";" as the field separator, code page 65001 (UTF-8), and an error log. Only 2
            // of the 3 rows get in, because B is refused.
            Assert.Equal(2, ta.import("DiesGroupRaw", cartella, "DiesGroupRaw.csv", ";", "\\n", "2", "65001", "errorDiesGroup.log", 0)[0].RecordsIn);
            Assert.Equal(2, ta.convert("DiesGroupRaw", 0)[0].RecordsIn);
            ta.merge("DiesGroupRaw", 0, true);

            var gruppi = ta.GetData().Rows.Cast<System.Data.DataRow>().Where(r => ((string)r["CodDiesGroup"]).StartsWith(k)).ToList();
            // Only the rows with this test's prefix are kept, and A and C must come back in that
            // order.
            Assert.Equal(new[] { k + "A", k + "C" }, gruppi.Select(r => (string)r["CodDiesGroup"]).ToArray());
            Assert.Equal(1200.5m, gruppi[0]["DiesPrice_avg"]);
            // The rejected row is reported in the error log by its file name.
            Assert.Contains("DiesGroupRaw.csv", File.ReadAllText(cartellaTest + k + "/errorDiesGroup.log"));
        }

        [Fact]
        public void Merge_UpdatesExistingRowsOnlyWithFlgUpdate()
        {
            string k = Db.NewCode();
            var ta = DtProxy.man.taTCD;
            string cartella = scriviCsv(k + "/", "TranspCostRaw.csv", "TranspZone;CodInco;TranspCost", k + ";DAP;0.05");
            ta.import("TranspCostRaw", cartella, "TranspCostRaw.csv", ";", "\\n", "2", "65001", "errorTranspCost.log", 0);
            ta.convert("TranspCostRaw", 0);
            // First load, merged at 0.05; then the file is rewritten with 0.07.
            ta.merge("TranspCostRaw", 0, false);
            scriviCsv(k + "/", "TranspCostRaw.csv", "TranspZone;CodInco;TranspCost", k + ";DAP;0.07");

            // The order matters: merge without the update flag must leave 0.05, and only then may
            // the flag set 0.07. In the other order the value would already be 0.07.
            foreach (bool aggiorna in new[] { false, true })
            {
                ta.import("TranspCostRaw", cartella, "TranspCostRaw.csv", ";", "\\n", "2", "65001", "errorTranspCost.log", 0);
                ta.convert("TranspCostRaw", 0);
                ta.merge("TranspCostRaw", 0, aggiorna);
                Assert.Equal(aggiorna ? 0.07m : 0.05m, Convert.ToDecimal(Db.Scalar("SELECT TranspCost FROM TranspCost WHERE TranspZone = @p0", k)));
            }
        }

        [Fact]
        public void StandardCostRun_ListsEveryArticleAlloyForTheDate()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            var sc = DtProxy.man.taSC2C;
            // Clears today's list and the queue, so that the queued count equals the rows listed
            // at the end.
            DtProxy.man.taSCL.deleteByDate(DateTime.Now);
            Db.Scalar("DELETE FROM StdCostQueue");
            // 2.5 and 5000 match the raw material cost and lot used for quotes elsewhere in these
            // tests.
            sc.insertForDate(2.5m, 5000);
            int inCoda = sc.countRemaining()[0].RecordsIn;
            Assert.True(inCoda > 0);

            int giri = 0;
            while (sc.countRemaining()[0].RecordsIn > 0)
            {
                // Each batch of 50 returns what is left. With 120 queued the results are 70, then
                // 20, then 0, after three rounds.
                Assert.Equal(Math.Max(0, inCoda - 50 * ++giri), sc.generateNewQLC(50, "test", "C")[0].RecordsIn);
            }

            // Lists are keyed by the date as a yyyyMMdd integer.
            int oggi = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
            var listino = DtProxy.man.taSCL.getByDate(oggi);
            Assert.Equal(inCoda, listino.Rows.Count);
            var riga = listino.Select(string.Format("CodItem = '{0}I' AND RawMat = '{0}R'", k))[0];
            // franco fabbrica (nessun trasporto), extra lega dall'anagrafica
            Assert.Equal((4.109691m - 0.06m) * 1.1m, Convert.ToDecimal(riga["FullCost"]), 4);
            DtProxy.man.taSCL.deleteByDate(DateTime.Now);
            Assert.Equal(0, DtProxy.man.taSCL.getByDate(oggi).Rows.Count);
        }

        [Fact]
        public void MarginReportRun_ComputesOrdersAtTheirRealPrice()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            string cartella = scriviCsv(k + "/", "MarginRep_Import.csv", "OrderNum;DtOrder;CodClient;CodItem;RawMat;Qty;Price;RawMatCost;CodInco",
                string.Format("{0}1;2026-11-02;{0}C;{0}I;{0}R;5000;6.5;2.5;DAP", k), string.Format("{0}2;2026-11-03;{0}C;{0}I;{0}R;5000;4;2.5;DAP", k));
            var ta = DtProxy.man.taOH;
            ta.import("OrdersHistRaw", cartella, "MarginRep_Import.csv", ";", "\\n", "2", "65001", "errorOrdersHist.log", 0);
            Assert.Equal(2, ta.convert("OrdersHistRaw", 0)[0].RecordsIn);
            ta.merge("OrdersHistRaw", 0, true);
            // At least two, because rows from other runs may also be waiting.
            Assert.True(ta.countRemaining()[0].RecordsIn >= 2);

            // Batches of 10 until the queue is empty, each order getting its report quote.
            while (ta.countRemaining()[0].RecordsIn > 0)
            {
                ta.generateNewQLR("R", "test", 10);
            }

            decimal margine1 = Convert.ToDecimal(Db.Scalar("SELECT q.NetMar FROM OrdersHist o JOIN QuoteFull_S q ON q.QuoteType = o.QuoteType AND q.CodQuote = o.CodQuote WHERE o.OrderNum = @p0", k + "1"));
            decimal margine2 = Convert.ToDecimal(Db.Scalar("SELECT q.NetMar FROM OrdersHist o JOIN QuoteFull_S q ON q.QuoteType = o.QuoteType AND q.CodQuote = o.CodQuote WHERE o.OrderNum = @p0", k + "2"));
            // prezzo 6.5 meno costo pieno con ricarico (4.109691 * 1.1) meno provvigione 5%
            Assert.Equal(6.5m - 4.109691m * 1.1m - 6.5m * 0.05m, margine1, 4);
            // With the same figures the second order gives 4 - 4.5206601 - 0.2 = -0.7206601.
            Assert.True(margine2 < 0);
        }
    }
}
