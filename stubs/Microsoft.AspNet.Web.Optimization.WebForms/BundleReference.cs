// Stand-in for Microsoft.AspNet.Web.Optimization.WebForms (not available here): BundleReference without bundling,
// one <link> per .css file of the folder that Path names.
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace Microsoft.AspNet.Web.Optimization.WebForms
{
    /// <summary>
    /// Renders a stylesheet link for every .css file in the folder named by <see cref="Path"/>.
    /// </summary>
    [ToolboxData("<{0}:BundleReference runat=\"server\" />")]
    public class BundleReference : Control
    {
        /// <summary>
        /// App-relative folder of the style sheets, e.g. "~/Content/css" (a trailing "/" is allowed).
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Writes one &lt;link href="..." rel="stylesheet" /&gt; per .css file, sorted by name; nothing if the folder is missing.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            HttpContext context = HttpContext.Current;
            if (context == null || string.IsNullOrEmpty(Path))
            {
                return;
            }
            string folder = Path.TrimEnd('/');
            if (folder.Length == 0)
            {
                folder = "~";
            }
            string physicalFolder = context.Server.MapPath(folder);
            if (!Directory.Exists(physicalFolder))
            {
                return;
            }
            string[] names = Directory.GetFiles(physicalFolder)
                .Select(file => System.IO.Path.GetFileName(file))
                .Where(name => name.EndsWith(".css", StringComparison.OrdinalIgnoreCase))
                .OrderBy(name => name, StringComparer.OrdinalIgnoreCase)
                .ToArray();
            foreach (string name in names)
            {
                string url = ResolveUrl(folder + "/" + HttpUtility.UrlPathEncode(name));
                writer.Write("<link href=\"");
                writer.Write(HttpUtility.HtmlAttributeEncode(url));
                writer.WriteLine("\" rel=\"stylesheet\" />");
            }
        }
    }
}
