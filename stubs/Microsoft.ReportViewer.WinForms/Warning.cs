// Stand-in for Microsoft.ReportViewer.WinForms (not available here): rendering warnings and the stream callback.
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// A warning produced while rendering (this stand-in produces none).
    /// </summary>
    public sealed class Warning
    {
        /// <summary>Warning code.</summary>
        public string Code { get; internal set; }

        /// <summary>Warning text.</summary>
        public string Message { get; internal set; }
    }

    /// <summary>
    /// Supplies the stream a rendered report is written to.
    /// </summary>
    /// <param name="name">Stream name (the report file name).</param>
    /// <param name="extension">File extension without dot, e.g. "pdf".</param>
    /// <param name="encoding">Text encoding, or null for binary output.</param>
    /// <param name="mimeType">MIME type of the content.</param>
    /// <param name="willSeek">Whether the renderer seeks in the stream.</param>
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);
}
