// Microsoft ReportViewer（Microsoft.Reporting.WinForms）的替身：这里拿不到 ReportViewer，
// 只提供项目调用的成员。报表不按 .rdlc 排版，RefreshReport 把报表名与各报表参数逐行列出。
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class LocalReport
    {
        internal List<ReportParameter> Parameters = new List<ReportParameter>();

        public string ReportEmbeddedResource { get; set; }

        /// <summary>
        /// Any name is accepted here, whereas ReportViewer's LocalReport checks names against the
        /// report definition and throws for one it does not define.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                this.Parameters.RemoveAll(x => x.Name == p.Name);
                this.Parameters.Add(p);
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox txtReport = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

        public ReportViewer()
        {
            this.LocalReport = new LocalReport();
            this.Controls.Add(this.txtReport);
        }

        public LocalReport LocalReport { get; private set; }

        public void RefreshReport()
        {
            this.txtReport.Lines = new[] { this.LocalReport.ReportEmbeddedResource, "" }
                .Concat(this.LocalReport.Parameters.Select(p => p.Name + "：" + p.Value)).ToArray();
        }
    }
}
