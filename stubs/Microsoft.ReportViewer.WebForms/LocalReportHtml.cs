// Stand-in for Microsoft.ReportViewer.WebForms (not available here): LocalReport rendered as HTML: the data
// tables of an .rdlc report.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace Microsoft.Reporting.WebForms
{
    public sealed partial class LocalReport
    {
        /// <summary>
        /// Writes the report as HTML: title, per data source a heading and a table, then "name: value" parameter lines;
        /// a message when the report file is missing.
        /// </summary>
        internal void RenderHtml(TextWriter writer)
        {
            string file = FindReportFile();
            if (file == null)
            {
                writer.Write("<p class=\"reportError\">The report file was not found: ");
                writer.Write(HttpUtility.HtmlEncode(ReportPath ?? string.Empty));
                writer.Write("</p>");
                return;
            }
            // This stub writes each data source as a plain table of all its columns, then
            // parameters as "name: value" lines, and ignores the layout in the .rdlc. The real
            // LocalReport renders the report's own layout of tablixes, text boxes and expressions.
            ReportDefinition definition = ReportDefinition.Load(file);
            WriteElement(writer, "h1", definition.Title ?? Path.GetFileNameWithoutExtension(file));
            foreach (ReportDataSource source in definition.Order(DataSources))
            {
                WriteElement(writer, "h2", source.Name);
                DataTable table = source.GetTable();
                if (table != null)
                {
                    WriteTable(writer, table);
                }
            }
            foreach (string missing in definition.MissingDataSets(DataSources))
            {
                WriteElement(writer, "p", string.Format("No data was supplied for data set '{0}'.", missing));
            }
            foreach (ReportParameter parameter in parameters)
            {
                WriteElement(writer, "p", parameter.Name + ": " + parameter.Value);
            }
        }

        /// <summary>
        /// The report file, relative paths resolved from the application root; null if missing or invalid.
        /// </summary>
        private string FindReportFile()
        {
            string baseDirectory = HostingEnvironment.ApplicationPhysicalPath ?? AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                return ReportDefinition.FindFile(ReportPath, baseDirectory);
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (NotSupportedException)
            {
                return null;
            }
        }

        private static void WriteTable(TextWriter writer, DataTable table)
        {
            writer.Write("<table class=\"reportTable\"><thead><tr>");
            foreach (DataColumn column in table.Columns)
            {
                WriteElement(writer, "th", column.ColumnName);
            }
            writer.Write("</tr></thead><tbody>");
            foreach (DataRow row in table.Rows)
            {
                writer.Write("<tr>");
                foreach (object value in row.ItemArray)
                {
                    WriteElement(writer, "td", value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture));
                }
                writer.Write("</tr>");
            }
            writer.Write("</tbody></table>");
        }

        private static void WriteElement(TextWriter writer, string tag, string text)
        {
            writer.Write("<" + tag + ">");
            writer.Write(HttpUtility.HtmlEncode(text));
            writer.Write("</" + tag + ">");
        }
    }
}
