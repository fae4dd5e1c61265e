/*
 * Uploads CSV files through the import pages and checks what each page shows afterwards. The CSV
 * export is checked too, and so is the ticket chain that the Import page queues and C2P_service
 * runs. The class shares the xUnit collection "coda import" with ImportsTests. xUnit never runs
 * tests of one collection in parallel, so both classes can use Import_TicketList and the label-0
 * raw tables in turn.
 */
using C2P_CronJob;
using System;
using Xunit;

namespace C2P.Tests
{
    /// <summary>
    /// pagine di import: upload CSV di gruppi matrici e costi di trasporto, esportazione CSV,
    /// coda dei ticket PDM della pagina Import
    /// </summary>
    [Collection("coda import")]
    public class ImportPagesTests
    {
        /// <summary>
        /// Control names follow the page's name, as in
        /// ctl00$Main$mod_DiesGroupMan$mod_fileUploader1$, and the file is always sent as dati.csv.
        /// </summary>
        private static Sito carica(string pagina, string contentType, string contenuto)
        {
            var browser = Sito.Admin(pagina);
            string ctrl = "ctl00$Main$mod_" + pagina + "$mod_fileUploader1$";
            browser.Upload(ctrl + "btnUpload", ctrl + "FileUploadControl", "dati.csv", contentType, contenuto);
            return browser;
        }

        [Fact]
        public void DiesGroupAndTransportCostUploads_ShowTheirRowsAlsoInTheCsvExport()
        {
            string k = Db.NewCode();
            var browser = carica("DiesGroupMan", "text/csv", "CodDiesGroup;DiesPrice_avg;DiesTecLife\n" + k + ";1500;25000\n");
            Assert.Contains("Upload and Import done for DiesGroupRaw", browser.Html);
            Assert.Contains("<td>" + k + "</td>", browser.Html);
            browser.Get("CsvExcelExporter?table=DiesGroup");
            Assert.StartsWith("CodDiesGroup;DiesPrice_avg;DiesTecLife", browser.Html);
            // The export writes decimals with six places, so 1500 comes out as 1500.000000.
            Assert.Contains(k + ";1500.000000;25000.000000", browser.Html);
            // un valore con il separatore dei campi si esporta tra virgolette
            Db.Scalar("INSERT INTO DiesGroup (CodDiesGroup) VALUES (@p0)", k + ";2");
            browser.Get("CsvExcelExporter?table=DiesGroup");
            // Only the code column was inserted, so the two numeric columns come out as 0.000000
            // next to the quoted code.
            Assert.Contains("\"" + k + ";2\";0.000000;0.000000", browser.Html);

            browser = carica("TranspCostMan", "text/csv", "TranspZone;CodInco;TranspCost\n" + k + ";DAP;0.07\n");
            Assert.Contains("<td>" + k + "</td>", browser.Html);
            browser.Get("CsvExcelExporter?table=TranspCost");
            Assert.Contains(k + ";DAP;0.070000", browser.Html);
        }

        [Fact]
        public void UploadWithAMalformedNumber_ShowsTheFailure()
        {
            string k = Db.NewCode();
            try
            {
                var browser = carica("DiesGroupMan", "text/csv", "CodDiesGroup;DiesPrice_avg;DiesTecLife\n" + k + ";1500 EUR;25000\n");
                // The database's own conversion error is shown after "Upload failed:", so its
                // wording is part of the check.
                Assert.Contains("Upload failed: Truncated incorrect DECIMAL value: '1500 EUR'", browser.Html);
                Assert.DoesNotContain("Upload and Import done", browser.Html);

                browser = carica("TranspCostMan", "text/csv", "TranspZone;CodInco;TranspCost\n" + k + ";DAP;0.07 EUR\n");
                Assert.Contains("Upload failed: Truncated incorrect DECIMAL value: '0.07 EUR'", browser.Html);
                Assert.DoesNotContain("Upload and Import done", browser.Html);
            }
            finally
            {
                // Runs even when an assertion fails, and removes the label-0 raw rows that the
                // failed uploads left. Otherwise later conversions at label 0 would meet the bad
                // values again.
                Db.Scalar("DELETE FROM DiesGroupRaw WHERE label = 0");
                Db.Scalar("DELETE FROM TranspCostRaw WHERE label = 0");
            }
        }

        [Fact]
        public void UploadOfTheWrongContentType_GetsTheUploaderMessage()
        {
            var browser = carica("DiesGroupMan", "application/pdf", "x");
            // Only the uploader's content-type check is exercised here; the content "x" is never
            // parsed.
            Assert.Contains("This file type is not accepted.", browser.Html);
            Assert.DoesNotContain("Upload and Import done", browser.Html);
        }

        [Fact]
        public void ImportPage_QueuesTheChain_TheServiceRunsIt_TheSelectedTicketShowsItsLog()
        {
            var browser = Sito.Admin("Import");
            browser.PostBack("ctl00$Main$lbtAllSteps");
            // The highest ticket is the last step of the chain just queued, whose next command is
            // usp_PDM_Merge.
            long ultimo = Convert.ToInt64(Db.Scalar("SELECT MAX(NumTicket) FROM Import_TicketList"));
            Assert.Equal("usp_PDM_Merge", Db.Scalar("SELECT nextCmd FROM Import_TicketList WHERE NumTicket = @p0", ultimo));

            var servizio = new C2P_service();
            servizio.OnTimer(null, null);
            // The later steps are due after the first, so their request time is moved to now. The
            // second tick then runs them instead of waiting.
            Db.Scalar("UPDATE Import_TicketList SET DtRich = NOW() WHERE FlgElab = 0");
            servizio.OnTimer(null, null);

            browser.Get("Import");
            Assert.Contains("fa fa-check fa-2x", browser.Html);
            // Every ticket shows the done icon and none shows the pending one.
            Assert.DoesNotContain("fa fa-list-ol fa-2x", browser.Html);
            // Select$0 picks the first row of the ticket grid, whose log must contain the end line
            // of usp_PDM_Merge.
            browser.PostBack("ctl00$Main$grViewTicket", "__EVENTARGUMENT", "Select$0");
            Assert.Contains("Fine usp_PDM_Merge", browser.Html);
        }
    }
}
