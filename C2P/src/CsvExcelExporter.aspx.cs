/*
 * Streams a database table to the browser as a CSV download. On the first, non-postback request it
 * picks a table adapter from the table query value. It writes a header of column names and one
 * line per row, joined by the configured field terminator. It then replaces the page output with
 * that text and ends the response, so no page markup is rendered.
 */
using C2P_Data;
using SteamWare;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace C2P
{
    public partial class CsvExcelExporter : System.Web.UI.Page
    {
        /// <summary>
        /// Raw table query value: it picks the data in doExportCsv and also names the downloaded
        /// file.
        /// </summary>
        public string tableReq
        {
            get { return memLayer.ML.QSS("table"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                this.doExportCsv();
            }
        }
        public string traduci(object lemma)
        {
            return user_std.UtSn.Traduci(lemma.ToString());
        }

        // This is required to avoid 'RegisterForEventValidation can only be called during rende
        public override void VerifyRenderingInServerForm(Control control)
        {
            /*Confirms that an HtmlForm control is rendered for the specified ASP.NET
                server control at run time. */
        }

        private void doExportCsv()
        {
            System.Data.DataTable csvDt;
            switch (this.tableReq)
            {
                case "DiesGroup":
                    csvDt = DtProxy.man.taDGD.GetData();
                    break;
                case "TranspCost":
                    csvDt = DtProxy.man.taTCD.GetData();
                    break;
                // Any other value, including a missing one, exports the TranspCost data.
                default:
                    csvDt = DtProxy.man.taTCD.GetData();
                    break;
            }
            StringBuilder sb = new StringBuilder();
            List<string> listField = new List<string>();
            List<string> listCsv = new List<string>();

            string FIELDTERMINATOR = memLayer.ML.confReadString("FIELDTERMINATOR");
            string NEW_LINE = Environment.NewLine;

            foreach (DataColumn dataColumn in csvDt.Columns)
            {
                listField.Add(dataColumn.ColumnName);
            }

            sb.Append(string.Join(FIELDTERMINATOR, listField.ToArray())).Append(NEW_LINE);

            foreach (DataRow row in csvDt.Rows)
            {
                List<string> cells = new List<string>();
                foreach (DataColumn dataColumn in csvDt.Columns)
                {
                    object column = row[dataColumn];
                    // Line breaks inside a value are removed so every record stays on one output
                    // line; with terminator ";" the value a;b becomes "a;b" and say "hi";x becomes
                    // "say ""hi"";x".
                    string cell = column.ToString().Replace("\n", " ").Replace("\r", "");
                    // un valore che contiene il separatore va tra virgolette (virgolette interne raddoppiate)
                    cells.Add(cell.Contains(FIELDTERMINATOR) ? "\"" + cell.Replace("\"", "\"\"") + "\"" : cell);
                }
                listCsv.Add(string.Join(FIELDTERMINATOR, cells.ToArray()));
            }
            // Rows are joined without a trailing line break, so an empty table yields just the
            // header line.
            sb.Append(string.Join(NEW_LINE, listCsv.ToArray()));

            // Clearing first drops any output buffered so far, so the response holds only the CSV
            // text.
            Response.Clear();
            Response.AddHeader("content-disposition", string.Format("attachment; filename={0}.csv", this.tableReq));
            Response.ContentType = "text/csv";
            Response.Charset = "";
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Response.Write(sb.ToString());
            // End stops the rest of the page lifecycle, so nothing else is appended.
            Response.End();
        }
    }
}
