// Stand-in for Microsoft.ReportViewer.WinForms and .WebForms (not available here; compiled in both): a report parameter with one value.
using System;

#if WEBFORMS
namespace Microsoft.Reporting.WebForms
#else
namespace Microsoft.Reporting.WinForms
#endif
{
    /// <summary>
    /// A named report parameter value.
    /// </summary>
    [Serializable]
    public sealed class ReportParameter
    {
        /// <summary>
        /// Creates the parameter <paramref name="name"/> with <paramref name="value"/>.
        /// </summary>
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>Parameter name.</summary>
        public string Name { get; set; }

        /// <summary>Parameter value.</summary>
        public string Value { get; set; }
    }
}
