/*
 * Drives the standard cost list and margin report pages. The xUnit collection attribute keeps
 * these tests from running in parallel with the import tests that share it. The cost list test
 * creates today's list, then opens it through the date selector and the embedded report frame. The
 * margin test uploads a semicolon-separated order file, reads the queued statistics, acquires the
 * orders, and then checks that an upload with an impossible date is reported as failed.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace C2P.Tests
{
    /// <summary>
    /// listino costi standard e report margini dalle pagine (stessa coda dei test di import)
    /// </summary>
    [Collection("coda import")]
    public class ReportsPagesTests
    {
        [Fact]
        public void StandardCostList_IsCreatedInBlocksAndShownByTheReportSite()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            // Prefix of the cost-list control's names, placed under the Featured content area.
            const string ctrl = "ctl00$Featured$mod_createNewStdCost1$";
            var browser = Sito.Admin("StdCostList");
            // The info alert is shown before any list exists for today.
            Assert.Contains("alert alert-info", browser.Html);
            // The first click opens the creation form. The next one submits it.
            browser.PostBack(ctrl + "btnNew");
            browser.PostBack(ctrl + "btnNew", ctrl + "txtBase6060", "0", ctrl + "txtBatchQty", "5000");
            Assert.Contains("Base cost and batch must be greater than zero.", browser.Html);
            browser.PostBack(ctrl + "btnNew", ctrl + "txtBase6060", "2.5", ctrl + "txtBatchQty", "5000");
            // After a valid submit the queue is empty, so every block was processed within the
            // postback.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM StdCostQueue")));

            string oggi = DateTime.Now.ToString("yyyyMMdd");
            browser.Get("StdCostList");
            // Today's list is offered in the date dropdown, with a value in yyyyMMdd form.
            Assert.Contains("value=\"" + oggi + "\"", browser.Html);
            string data = browser.Campo("ddlData");
            // Picking the date through a partial postback returns the report URL for that date.
            Assert.Contains("StdCostList.aspx?DataRif=" + oggi, browser.AsyncPostBack("ctl00$uppFeatured", data, data, oggi));
            browser.PostBack(data, data, oggi);
            // The item and alloy created by MasterData appear as cells in the framed report.
            browser.ApriIframe();
            Assert.Contains("<td>" + k + "I</td>", browser.Html);
            Assert.Contains("<td>" + k + "R</td>", browser.Html);
        }

        [Fact]
        public void MarginReport_UploadAcquireAndStatistics()
        {
            string k = Db.NewCode();
            Db.MasterData(k);
            // Existing history rows without a quote are given placeholder values first, so the
            // later zero count reflects only the uploaded orders.
            Db.Scalar("UPDATE OrdersHist SET QuoteType = 'X', CodQuote = 0 WHERE CodQuote IS NULL");
            const string ctrl = "ctl00$Main$mod_marginReport$";
            var browser = Sito.Admin("MarginReport");
            browser.PostBack(ctrl + "lbHeader");
            // The header must be opened before the uploader control exists on the page.
            browser.Upload(ctrl + "mod_fileUploader1$btnUpload", ctrl + "mod_fileUploader1$FileUploadControl", "ordini.csv", "text/csv",
                "OrderNum;DtOrder;CodClient;CodItem;RawMat;Qty;Price;RawMatCost;CodInco\n"
                + string.Format("{0}1;2026-11-02;{0}C;{0}I;{0}R;5000;6.5;2.5;DAP\n{0}2;2026-11-03;{0}C;{0}I;{0}R;3000;4;2.5;DAP\n", k));
            Assert.Contains("2 records IN, 2 records acquired", browser.Html);
            browser.PostBack(ctrl + "btnGoStep2", ctrl + "btnGoStep2", "Next");
            Assert.Matches("Queued order lines</th><td class=\"text-right\">2</td>", browser.Html);
            // 5000 + 3000 = 8,000 kg, printed with a thousands separator.
            Assert.Matches("Quantity \\(kg\\)</th><td class=\"text-right\">8,000</td>", browser.Html);

            browser.PostBack(ctrl + "btnDoAcquire", ctrl + "btnDoAcquire", "Acquire");
            // The second order's price of 4 is below the full cost of about 4.11 for this item, so
            // at least one order is under cost.
            Assert.Matches("Orders under cost</th><td class=\"text-right\">[1-9][0-9,]*</td>", browser.Html);
            // Acquiring links every uploaded order to a quote.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM OrdersHist WHERE CodQuote IS NULL")));

            // un file con una data che non esiste: la pagina dice che l'upload è fallito
            try
            {
                browser.Get("MarginReport");
                browser.PostBack(ctrl + "lbHeader");
                // The date in this row does not exist in its month, so the database rejects the
                // conversion.
                browser.Upload(ctrl + "mod_fileUploader1$btnUpload", ctrl + "mod_fileUploader1$FileUploadControl", "ordini.csv", "text/csv",
                    "OrderNum;DtOrder;CodClient;CodItem;RawMat;Qty;Price;RawMatCost;CodInco\n" + string.Format("{0}3;2026-02-30;{0}C;{0}I;{0}R;5000;6.5;2.5;DAP\n", k));
                Assert.Contains("Upload failed: Incorrect datetime value: '2026-02-30'", browser.Html);
                Assert.DoesNotContain("records acquired", browser.Html);
            }
            finally
            {
                // Runs even if an assert fails, removing raw rows with label 0.
                Db.Scalar("DELETE FROM OrdersHistRaw WHERE label = 0");
            }
        }
    }
}
