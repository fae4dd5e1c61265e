namespace C2P
{
    public partial class CsvExcelExporter
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
