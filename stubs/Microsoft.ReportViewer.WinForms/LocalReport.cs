// Stand-in for Microsoft.ReportViewer.WinForms and .WebForms (not available here; compiled in both): LocalReport,
// an .rdlc report with the data sources and parameters supplied by the caller.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

#if WEBFORMS
namespace Microsoft.Reporting.WebForms
#else
namespace Microsoft.Reporting.WinForms
#endif
{
    /// <summary>
    /// A report processed locally from an .rdlc file and the data sources supplied by the caller.
    /// </summary>
    [Serializable]
    public sealed partial class LocalReport
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        /// <summary>
        /// Creates an empty report.
        /// </summary>
        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        /// <summary>File path of the .rdlc report definition (relative paths start at the application folder).</summary>
        public string ReportPath { get; set; }

        /// <summary>Whether external images may be used (kept for callers; no images are rendered).</summary>
        public bool EnableExternalImages { get; set; }

        /// <summary>The data sources, one per report data set.</summary>
        public ReportDataSourceCollection DataSources { get; private set; }

        /// <summary>
        /// Sets report parameters; a parameter with the same name replaces the previous value.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }
            foreach (ReportParameter parameter in parameters)
            {
                this.parameters.RemoveAll(p => string.Equals(p.Name, parameter.Name, StringComparison.OrdinalIgnoreCase));
                this.parameters.Add(parameter);
            }
        }
    }
}
