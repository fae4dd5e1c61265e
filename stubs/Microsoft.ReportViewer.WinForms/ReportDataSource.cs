// Stand-in for Microsoft.ReportViewer.WinForms and .WebForms (not available here; compiled in both): a named data source and its collection.
using System;
using System.Collections.ObjectModel;
using System.Data;

#if WEBFORMS
namespace Microsoft.Reporting.WebForms
#else
namespace Microsoft.Reporting.WinForms
#endif
{
    /// <summary>
    /// Data for one data set of a report.
    /// </summary>
    [Serializable]
    public sealed class ReportDataSource
    {
        /// <summary>
        /// Creates a data source for the data set <paramref name="name"/>.
        /// </summary>
        /// <param name="name">Data set name as written in the .rdlc.</param>
        /// <param name="value">The data, usually a <see cref="DataTable"/>.</param>
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>Data set name.</summary>
        public string Name { get; set; }

        /// <summary>The data (a DataTable or DataView).</summary>
        public object Value { get; set; }

        /// <summary>
        /// The data as a table, or null when it is not a DataTable or DataView.
        /// </summary>
        internal DataTable GetTable()
        {
            DataTable table = Value as DataTable;
            if (table != null)
            {
                return table;
            }
            DataView view = Value as DataView;
            return view == null ? null : view.ToTable();
        }
    }

    /// <summary>
    /// The data sources of a <see cref="LocalReport"/>.
    /// </summary>
    [Serializable]
    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }
}
