// Stand-in for Microsoft.ReportViewer.WinForms (not available here): LocalReport.Render: the data tables
// of an .rdlc report as text lines, written as a simple PDF or as UTF-8 text.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public sealed partial class LocalReport
    {
        /// <summary>
        /// Renders the report into one stream from <paramref name="createStream"/>: a PDF for "PDF",
        /// otherwise UTF-8 text (extension "emf" for "Image"/"EMF", "txt" else).
        /// </summary>
        /// <param name="format">"PDF", "Image", "EMF" or another format name.</param>
        /// <param name="deviceInfo">Device info XML (not used).</param>
        /// <param name="createStream">Supplies the output stream; the stream is left open.</param>
        /// <param name="warnings">Always empty.</param>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            if (createStream == null)
            {
                throw new ArgumentNullException(nameof(createStream));
            }
            string file = ReportDefinition.FindFile(ReportPath, AppDomain.CurrentDomain.BaseDirectory);
            if (file == null)
            {
                throw new FileNotFoundException("The report definition file was not found.", ReportPath);
            }
            ReportDefinition definition = ReportDefinition.Load(file);
            string name = Path.GetFileNameWithoutExtension(file);
            IList<string> lines = BuildLines(definition, name);
            Stream stream;
            if (string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
            {
                stream = createStream(name, "pdf", null, "application/pdf", false);
                PdfWriter.Write(stream, lines);
            }
            else
            {
                bool image = string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(format, "EMF", StringComparison.OrdinalIgnoreCase);
                stream = createStream(name, image ? "emf" : "txt", Encoding.UTF8, "text/plain", false);
                byte[] bytes = new UTF8Encoding(false).GetBytes(string.Join("\n", lines) + "\n");
                stream.Write(bytes, 0, bytes.Length);
            }
            stream.Flush();
            warnings = new Warning[0];
        }

        /// <summary>
        /// Title, then per data source its name, column names and rows (" | " separated), then "name: value" parameters.
        /// </summary>
        private IList<string> BuildLines(ReportDefinition definition, string fallbackTitle)
        {
            var lines = new List<string>();
            lines.Add(definition.Title ?? fallbackTitle);
            lines.Add(string.Empty);
            foreach (ReportDataSource source in definition.Order(DataSources))
            {
                lines.Add(source.Name);
                DataTable table = source.GetTable();
                if (table != null)
                {
                    lines.Add(string.Join(" | ", table.Columns.Cast<DataColumn>().Select(column => column.ColumnName)));
                    foreach (DataRow row in table.Rows)
                    {
                        lines.Add(string.Join(" | ", row.ItemArray.Select(CellText)));
                    }
                }
                lines.Add(string.Empty);
            }
            foreach (string missing in definition.MissingDataSets(DataSources))
            {
                lines.Add(string.Format("No data was supplied for data set '{0}'.", missing));
            }
            foreach (ReportParameter parameter in parameters)
            {
                lines.Add(parameter.Name + ": " + parameter.Value);
            }
            return lines;
        }

        private static string CellText(object value)
        {
            return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
