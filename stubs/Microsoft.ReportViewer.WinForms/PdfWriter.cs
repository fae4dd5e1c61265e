// Stand-in for Microsoft.ReportViewer.WinForms (not available here): a hand-written minimal PDF of text lines
// (Helvetica, A4), used by LocalReport.Render("PDF", ...).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Writes text lines as a PDF 1.4 document; a new page starts when a page is full.
    /// </summary>
    internal static class PdfWriter
    {
        /// <summary>
        /// Font, A4 page size and margins are fixed here, and lines are cut at 100 characters. The
        /// real LocalReport.Render("PDF", ...) takes page size and margins from the DeviceInfo XML
        /// and the report definition, and draws the report layout rather than plain text lines.
        /// </summary>
        private const int FontSize = 8;
        private const int Leading = 11;
        private const int Margin = 40;
        private const int PageWidth = 595;
        private const int PageHeight = 842;
        private const int MaxLineLength = 100;
        private const int LinesPerPage = (PageHeight - 2 * Margin) / Leading;

        /// <summary>
        /// Writes the whole PDF document to <paramref name="output"/>.
        /// </summary>
        public static void Write(Stream output, IList<string> lines)
        {
            List<string> wrapped = Wrap(lines);
            int pageCount = wrapped.Count == 0 ? 1 : (wrapped.Count + LinesPerPage - 1) / LinesPerPage;
            var body = new MemoryStream();
            var offsets = new List<long>();
            WriteBytes(body, Ascii("%PDF-1.4\n%"));
            WriteBytes(body, new byte[] { 0xE2, 0xE3, 0xCF, 0xD3, 0x0A });

            // Objects: 1 catalog, 2 page tree, 3 font, then for page k: page 4+2k, content 5+2k.
            string kids = string.Join(" ", Enumerable.Range(0, pageCount).Select(k => (4 + 2 * k) + " 0 R"));
            WriteObject(body, offsets, Ascii("<< /Type /Catalog /Pages 2 0 R >>"));
            WriteObject(body, offsets, Ascii("<< /Type /Pages /Kids [" + kids + "] /Count " + pageCount + " >>"));
            WriteObject(body, offsets, Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            for (int k = 0; k < pageCount; k++)
            {
                WriteObject(body, offsets, Ascii(string.Format(
                    CultureInfo.InvariantCulture,
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>",
                    PageWidth, PageHeight, 5 + 2 * k)));
                byte[] content = PageContent(wrapped.Skip(k * LinesPerPage).Take(LinesPerPage));
                var stream = new MemoryStream();
                WriteBytes(stream, Ascii("<< /Length " + content.Length + " >>\nstream\n"));
                WriteBytes(stream, content);
                WriteBytes(stream, Ascii("\nendstream"));
                WriteObject(body, offsets, stream.ToArray());
            }

            long xref = body.Length;
            var tail = new StringBuilder();
            tail.Append("xref\n0 ").Append(offsets.Count + 1).Append('\n');
            tail.Append("0000000000 65535 f \n");
            foreach (long offset in offsets)
            {
                tail.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            }
            tail.Append("trailer\n<< /Size ").Append(offsets.Count + 1).Append(" /Root 1 0 R >>\n");
            tail.Append("startxref\n").Append(xref).Append("\n%%EOF\n");
            WriteBytes(body, Ascii(tail.ToString()));
            body.WriteTo(output);
        }

        /// <summary>
        /// Writes "n 0 obj ... endobj" and records its byte offset; n follows the recorded count.
        /// </summary>
        private static void WriteObject(MemoryStream body, List<long> offsets, byte[] value)
        {
            offsets.Add(body.Length);
            WriteBytes(body, Ascii(offsets.Count + " 0 obj\n"));
            WriteBytes(body, value);
            WriteBytes(body, Ascii("\nendobj\n"));
        }

        /// <summary>
        /// The content stream showing the lines top-down from the upper margin.
        /// </summary>
        private static byte[] PageContent(IEnumerable<string> lines)
        {
            var text = new StringBuilder();
            text.AppendFormat(CultureInfo.InvariantCulture, "BT\n/F1 {0} Tf\n{1} TL\n{2} {3} Td\n", FontSize, Leading, Margin, PageHeight - Margin);
            foreach (string line in lines)
            {
                text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            }
            text.Append("ET");
            return WinAnsi(text.ToString());
        }

        /// <summary>
        /// Splits lines longer than <see cref="MaxLineLength"/> characters.
        /// </summary>
        private static List<string> Wrap(IEnumerable<string> lines)
        {
            var result = new List<string>();
            foreach (string line in lines)
            {
                string rest = (line ?? string.Empty).Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
                while (rest.Length > MaxLineLength)
                {
                    result.Add(rest.Substring(0, MaxLineLength));
                    rest = rest.Substring(MaxLineLength);
                }
                result.Add(rest);
            }
            return result;
        }

        /// <summary>
        /// Latin-1 characters as WinAnsi bytes; control characters become spaces, others "?".
        /// </summary>
        private static byte[] WinAnsi(string text)
        {
            var bytes = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\n')
                {
                    bytes[i] = (byte)'\n';
                }
                else if (c < 0x20)
                {
                    bytes[i] = (byte)' ';
                }
                else if (c < 0x7F || (c >= 0xA0 && c <= 0xFF))
                {
                    bytes[i] = (byte)c;
                }
                else
                {
                    bytes[i] = c == '\u20AC' ? (byte)0x80 : (byte)'?';
                }
            }
            return bytes;
        }

        private static byte[] Ascii(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        private static void WriteBytes(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
