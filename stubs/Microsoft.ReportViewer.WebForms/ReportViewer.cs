// Stand-in for Microsoft.ReportViewer.WebForms (not available here): the ReportViewer web control, which shows
// a local report as HTML tables inside <div class="reportViewer">.
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Reporting.WebForms
{
    /// <summary>
    /// Web control that renders a <see cref="Microsoft.Reporting.WebForms.LocalReport"/>.
    /// </summary>
    [ToolboxData("<{0}:ReportViewer runat=\"server\"></{0}:ReportViewer>")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class ReportViewer : WebControl
    {
        private const string CssClassName = "reportViewer";

        private LocalReport localReport;

        /// <summary>
        /// Creates the control; it renders as a div.
        /// </summary>
        public ReportViewer()
            : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// Local or remote processing; only <see cref="ProcessingMode.Local"/> is rendered. Default: Local.
        /// </summary>
        [DefaultValue(ProcessingMode.Local)]
        public ProcessingMode ProcessingMode
        {
            get
            {
                object value = ViewState["ProcessingMode"];
                return value == null ? ProcessingMode.Local : (ProcessingMode)value;
            }
            set
            {
                ViewState["ProcessingMode"] = value;
            }
        }

        /// <summary>
        /// The local report shown by the control.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LocalReport LocalReport
        {
            get
            {
                if (localReport == null)
                {
                    localReport = new LocalReport();
                }
                return localReport;
            }
        }

        /// <summary>
        /// Adds the "reportViewer" class before the control's own attributes and styles.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            string cssClass = CssClass;
            CssClass = string.IsNullOrEmpty(cssClass) ? CssClassName : CssClassName + " " + cssClass;
            base.AddAttributesToRender(writer);
            CssClass = cssClass;
        }

        /// <summary>
        /// Writes the report HTML, or a message for remote processing.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (ProcessingMode != ProcessingMode.Local)
            {
                writer.Write("<p class=\"reportError\">Remote report processing is not available.</p>");
                return;
            }
            LocalReport.RenderHtml(writer);
        }
    }
}
