// Stand-in for Microsoft.ReportViewer.WinForms and .WebForms (not available here; compiled in both): reads what the renderer needs from an .rdlc file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

#if WEBFORMS
namespace Microsoft.Reporting.WebForms
#else
namespace Microsoft.Reporting.WinForms
#endif
{
    /// <summary>
    /// The parts of an .rdlc (report definition XML) that are rendered: title and data set names.
    /// </summary>
    internal sealed class ReportDefinition
    {
        private ReportDefinition(string title, IList<string> dataSetNames)
        {
            Title = title;
            DataSetNames = dataSetNames;
        }

        /// <summary>Report description or first literal page-header text; null if none.</summary>
        public string Title { get; private set; }

        /// <summary>Names of the report's DataSet elements, in file order.</summary>
        public IList<string> DataSetNames { get; private set; }

        /// <summary>
        /// Full path of the report file, relative paths taken from <paramref name="baseDirectory"/>;
        /// the name is matched ignoring case when the exact one is missing. Null if not found.
        /// </summary>
        public static string FindFile(string reportPath, string baseDirectory)
        {
            if (string.IsNullOrEmpty(reportPath))
            {
                return null;
            }
            string path = reportPath.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            if (!Path.IsPathRooted(path))
            {
                path = Path.Combine(baseDirectory, path);
            }
            path = Path.GetFullPath(path);
            if (File.Exists(path))
            {
                return path;
            }
            string directory = Path.GetDirectoryName(path);
            if (directory == null || !Directory.Exists(directory))
            {
                return null;
            }
            string fileName = Path.GetFileName(path);
            return Directory.GetFiles(directory)
                .FirstOrDefault(file => string.Equals(Path.GetFileName(file), fileName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Reads the report definition at <paramref name="file"/> (any RDL schema version).
        /// </summary>
        public static ReportDefinition Load(string file)
        {
            XElement root = XDocument.Load(file).Root;
            List<string> names = root.Descendants()
                .Where(element => element.Name.LocalName == "DataSet")
                .Select(element => (string)element.Attribute("Name"))
                .Where(name => !string.IsNullOrEmpty(name))
                .ToList();
            string title = root.Elements()
                .Where(element => element.Name.LocalName == "Description")
                .Select(element => element.Value.Trim())
                .FirstOrDefault(text => text.Length > 0);
            if (title == null)
            {
                title = root.Descendants()
                    .Where(element => element.Name.LocalName == "PageHeader")
                    .SelectMany(header => header.Descendants().Where(element => element.Name.LocalName == "Textbox"))
                    .Select(LiteralText)
                    .FirstOrDefault(text => text.Length > 0);
            }
            return new ReportDefinition(title, names);
        }

        /// <summary>
        /// The data sources ordered as the report's data sets; unknown ones follow in the order added.
        /// </summary>
        public IList<ReportDataSource> Order(IEnumerable<ReportDataSource> sources)
        {
            return sources
                .OrderBy(source => IndexOfDataSet(source.Name))
                .ToList();
        }

        /// <summary>
        /// Data set names of the report with no data source supplied.
        /// </summary>
        public IList<string> MissingDataSets(IEnumerable<ReportDataSource> sources)
        {
            return DataSetNames
                .Where(name => !sources.Any(source => string.Equals(source.Name, name, StringComparison.OrdinalIgnoreCase)))
                .ToList();
        }

        private int IndexOfDataSet(string name)
        {
            for (int i = 0; i < DataSetNames.Count; i++)
            {
                if (string.Equals(DataSetNames[i], name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return int.MaxValue;
        }

        private static string LiteralText(XElement textbox)
        {
            IEnumerable<string> values = textbox.Descendants()
                .Where(element => element.Name.LocalName == "Value")
                .Select(element => element.Value);
            if (values.Any(value => value.StartsWith("=", StringComparison.Ordinal)))
            {
                return string.Empty;
            }
            return string.Concat(values).Trim();
        }
    }
}
