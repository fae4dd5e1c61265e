// Stand-in for Microsoft.ReportViewer.WebForms (not available here): where a report is processed.
namespace Microsoft.Reporting.WebForms
{
    /// <summary>
    /// Report processing mode of a <see cref="ReportViewer"/>.
    /// </summary>
    public enum ProcessingMode
    {
        /// <summary>Processed in the application from an .rdlc file (the only mode this stand-in renders).</summary>
        Local,

        /// <summary>Processed by a report server (not available here).</summary>
        Remote
    }
}
