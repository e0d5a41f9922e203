// Stand-in for Microsoft.Reporting.WebForms (the report viewer), which NuGet does not serve. It is not a
// report renderer: it reads the report definition at ReportPath, refuses data sources and parameters that
// the definition does not declare, and renders the parameters and each data source's rows as plain HTML
// tables. It does not lay out the report.
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;

namespace Microsoft.Reporting.WebForms
{
    public enum ProcessingMode { Local, Remote }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class ReportParameterCollection : Collection<ReportParameter> { }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        private readonly LocalReport report;
        internal ReportDataSourceCollection(LocalReport report) { this.report = report; }

        protected override void InsertItem(int index, ReportDataSource item)
        {
            // This stub rejects a data source name that the definition does not declare as soon as
            // it is added, reading ReportPath each time; the real collection accepts any name.
            report.Declared("DataSet", item.Name);
            base.InsertItem(index, item);
        }
    }

    public class LocalReport
    {
        public LocalReport() { DataSources = new ReportDataSourceCollection(this); }
        public string ReportPath { get; set; }
        public ReportDataSourceCollection DataSources { get; private set; }
        internal Dictionary<string, string> Parameters = new Dictionary<string, string>();

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (var p in parameters)
            {
                Declared("ReportParameter", p.Name);
                Parameters[p.Name] = p.Value;
            }
        }

        /// <summary>Throws when the definition at ReportPath declares no element of this kind with this name.</summary>
        internal void Declared(string element, string name)
        {
            var names = XDocument.Load(ReportPath).Descendants().Where(e => e.Name.LocalName == element).Select(e => (string)e.Attribute("Name"));
            if (!names.Contains(name))
                throw new ArgumentException("The report definition declares no " + element + " named '" + name + "'.");
        }
    }

    public class ReportViewer : WebControl
    {
        public ReportViewer() { LocalReport = new LocalReport(); }
        /// <summary>
        /// ProcessingMode is only stored in this stub; the real viewer uses it to choose local or
        /// server processing.
        /// </summary>
        public ProcessingMode ProcessingMode { get; set; }
        public LocalReport LocalReport { get; private set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (LocalReport.Parameters.Count > 0)
            {
                writer.Write("<table class=\"report-parameters\">");
                foreach (var p in LocalReport.Parameters)
                    writer.Write("<tr><th>" + HttpUtility.HtmlEncode(p.Key) + "</th><td>" + HttpUtility.HtmlEncode(p.Value) + "</td></tr>");
                writer.Write("</table>");
            }
            foreach (var source in LocalReport.DataSources)
            {
                var table = source.Value as DataTable;
                // Only DataTable values are drawn here; the real viewer also takes other
                // enumerable sources.
                if (table == null) continue;
                writer.Write("<table class=\"report-data\" title=\"" + HttpUtility.HtmlAttributeEncode(source.Name) + "\"><tr>");
                foreach (DataColumn c in table.Columns)
                    writer.Write("<th>" + HttpUtility.HtmlEncode(c.ColumnName) + "</th>");
                writer.Write("</tr>");
                foreach (DataRow r in table.Rows)
                    writer.Write("<tr>" + string.Concat(r.ItemArray.Select(v => "<td>" + HttpUtility.HtmlEncode(Convert.ToString(v)) + "</td>")) + "</tr>");
                writer.Write("</table>");
            }
        }
    }
}
