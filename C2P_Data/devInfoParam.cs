/*
 * Stores output format, page size and margins as plain strings and builds from them the DeviceInfo
 * XML handed to report rendering, rebuilding it on every read so later property changes always
 * show up.
 */
namespace C2P_Data
{
    /// <summary>
    /// parametri di device per il render dei report (formato, dimensioni pagina, margini)
    /// </summary>
    public class devInfoParam
    {
        public string OutputFormat { get; set; }
        public string PageHeight { get; set; }
        public string PageWidth { get; set; }
        public string MarginTop { get; set; }
        public string MarginLeft { get; set; }
        public string MarginRight { get; set; }
        public string MarginBottom { get; set; }

        public devInfoParam(string outputFormat, string pageHeight, string pageWidth, string marginTop, string marginLeft, string marginRight, string marginBottom)
        {
            OutputFormat = outputFormat;
            PageHeight = pageHeight;
            PageWidth = pageWidth;
            MarginTop = marginTop;
            MarginLeft = marginLeft;
            MarginRight = marginRight;
            MarginBottom = marginBottom;
        }

        /// <summary>
        /// XML DeviceInfo per LocalReport.Render, ricalcolato a ogni lettura
        /// </summary>
        public string xmlParam
        {
            get
            {
                // Width comes before height in the XML, although the constructor takes height
                // first: new devInfoParam("PDF", "29.7cm", "21cm", "1cm", "1cm", "1cm", "1cm")
                // yields <PageWidth>21cm</PageWidth><PageHeight>29.7cm</PageHeight>. Values are
                // inserted unchanged, so they must already carry their units.
                return string.Format("<DeviceInfo><OutputFormat>{0}</OutputFormat><PageWidth>{1}</PageWidth><PageHeight>{2}</PageHeight>"
                    + "<MarginTop>{3}</MarginTop><MarginLeft>{4}</MarginLeft><MarginRight>{5}</MarginRight><MarginBottom>{6}</MarginBottom></DeviceInfo>",
                    OutputFormat, PageWidth, PageHeight, MarginTop, MarginLeft, MarginRight, MarginBottom);
            }
        }
    }
}
