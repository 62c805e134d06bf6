// Stand-in for DevExpress WinForms (not served by any registry here): an XtraReport only carries
// its rows; ReportPrintTool.ShowPreview opens a plain form listing them.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        public object DataSource { get; set; }
        public string DisplayName { get; set; }
        public string Name { get; set; }
        public void CreateDocument(bool buildPagesInBackground) { }
    }

    public class ReportPrintTool
    {
        private readonly XtraReport report;
        public ReportPrintTool(XtraReport report) { this.report = report; }
        public XtraReport Report { get { return report; } }

        /// <summary>Opens, non-modal, a ReportPreviewForm with the report's rows.</summary>
        public void ShowPreview() { new ReportPreviewForm(report).Show(); }
    }

    /// <summary>Preview: a read-only grid of the report's DataSource rows and a row count label.</summary>
    internal class ReportPreviewForm : Form
    {
        public ReportPreviewForm(XtraReport report)
        {
            object data = report == null ? null : report.DataSource;
            IList rows = data == null ? null : ListBindingHelper.GetList(data) as IList;
            Name = "ReportPreviewForm";
            Text = report == null ? "" : string.IsNullOrEmpty(report.DisplayName) ? report.Name : report.DisplayName;
            Size = new Size(800, 500);
            DataGridView grid = new DataGridView();
            grid.Name = "grid";
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.DataSource = data;
            Label label = new Label();
            label.Name = "lblRows";
            label.Dock = DockStyle.Bottom;
            label.Text = "Cantidad de Registros: " + (rows == null ? 0 : rows.Count);
            Controls.Add(grid);
            Controls.Add(label);
        }
    }
}
