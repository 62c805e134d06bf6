/*
 * Lists the reports read from Reportes_DJAIDA and, for the selected one, enables the Estado, Desde
 * and Hasta filters it declares. Ver copies only the enabled, filled-in filters into
 * FiltrosReportes, runs the report's stored procedure through Reportes_da.getDatosReporte and
 * passes the rows to MostrarReporte for preview. If either list fails to load, the form closes
 * during Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Consulta_DJAI.DA;

namespace Consulta_DJAI
{
    /// <summary>
    /// Catalogo de reportes: cada reporte habilita los filtros que pide (Estado, Desde, Hasta) y
    /// Ver muestra las filas de su procedimiento en la vista previa.
    /// </summary>
    public class frmReportes : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstReportes;
        private DevExpress.XtraEditors.ComboBoxEdit cboEstado;
        private DevExpress.XtraEditors.DateEdit dtDesde;
        private DevExpress.XtraEditors.DateEdit dtHasta;
        private DevExpress.XtraEditors.LabelControl lblEstado;
        private DevExpress.XtraEditors.LabelControl lblDesde;
        private DevExpress.XtraEditors.LabelControl lblHasta;
        private DevExpress.XtraEditors.SimpleButton cmdVer;
        private DevExpress.XtraEditors.SimpleButton cmdCerrar;

        public frmReportes()
        {
            InitializeComponent();
        }

        private void frmReportes_Load(object sender, EventArgs e)
        {
            List<Reportes_DJAI> l_Reportes = Reportes_DJAIDA.selectAll();
            List<ESTADOS_DJAI> l_Estados = Estados_DJAIDA.selectAll(true);
            if (l_Reportes == null || l_Estados == null)
            {
                this.Close();
                return;
            }
            foreach (ESTADOS_DJAI _Estado in l_Estados)
            {
                // The ESTADOS_DJAI objects themselves are stored, so cmdVer_Click can cast
                // SelectedItem back and read Generadorid.
                this.cboEstado.Properties.Items.Add(_Estado);
            }
            this.lstReportes.DisplayMember = "Reporte";
            this.lstReportes.DataSource = l_Reportes;
            // This is called directly so the filter and Ver states match the initial selection.
            // With an empty list there is no selected item, so everything stays disabled.
            this.lstReportes_SelectedIndexChanged(sender, e);
        }

        private void lstReportes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cada reporte habilita solo los filtros que su procedimiento recibe.
            Reportes_DJAI l_Reporte = this.lstReportes.SelectedItem as Reportes_DJAI;
            // Estado, Desde and Hasta act as flags: any nonzero value enables the matching editor,
            // and 0 disables it.
            this.cboEstado.Enabled = l_Reporte != null && l_Reporte.Estado != 0;
            this.dtDesde.Enabled = l_Reporte != null && l_Reporte.Desde != 0;
            this.dtHasta.Enabled = l_Reporte != null && l_Reporte.Hasta != 0;
            this.cmdVer.Enabled = l_Reporte != null;
        }

        private void cmdVer_Click(object sender, EventArgs e)
        {
            Reportes_DJAI l_Reporte = this.lstReportes.SelectedItem as Reportes_DJAI;
            // Ver is disabled when nothing is selected, but this check also covers a call with no
            // selected item.
            if (l_Reporte == null) return;

            FiltrosReportes filtro = new FiltrosReportes();
            // A disabled or empty filter is left unset, so FiltrosReportes keeps its default for
            // that field. A disabled editor that still holds an earlier value is ignored.
            if (this.cboEstado.Enabled && this.cboEstado.SelectedItem != null)
                filtro.Id_Estado = ((ESTADOS_DJAI)this.cboEstado.SelectedItem).Generadorid;
            if (this.dtDesde.Enabled && this.dtDesde.EditValue != null)
                filtro.Desde = this.dtDesde.DateTime;
            if (this.dtHasta.Enabled && this.dtHasta.EditValue != null)
                filtro.Hasta = this.dtHasta.DateTime;

            // Null: el error ya se mostro.
            DataTable dt = Consulta_DJAI.Reportes.Reportes_da.getDatosReporte(l_Reporte.Stored_Procedure, filtro);
            if (dt == null) return;

            MostrarReporte(l_Reporte.Reporte, dt);
        }

        /// <summary>
        /// Muestra las filas en la vista previa de un reporte con ese titulo.
        /// </summary>
        internal static void MostrarReporte(string titulo, DataTable dt)
        {
            // A new XtraReport is created on each call, with the table as its DataSource.
            DevExpress.XtraReports.UI.XtraReport xReport = new DevExpress.XtraReports.UI.XtraReport();
            xReport.DisplayName = titulo;
            xReport.DataSource = dt;
            DevExpress.XtraReports.UI.ReportPrintTool printTool1 = new DevExpress.XtraReports.UI.ReportPrintTool(xReport);
            // The document is built before ShowPreview, so the preview opens on pages that are
            // already generated.
            printTool1.Report.CreateDocument(false);
            printTool1.ShowPreview();
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lstReportes = new System.Windows.Forms.ListBox();
            this.cboEstado = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dtDesde = new DevExpress.XtraEditors.DateEdit();
            this.dtHasta = new DevExpress.XtraEditors.DateEdit();
            this.lblEstado = new DevExpress.XtraEditors.LabelControl();
            this.lblDesde = new DevExpress.XtraEditors.LabelControl();
            this.lblHasta = new DevExpress.XtraEditors.LabelControl();
            this.cmdVer = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCerrar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboEstado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDesde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHasta.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lstReportes
            // 
            this.lstReportes.Location = new System.Drawing.Point(12, 12);
            this.lstReportes.Name = "lstReportes";
            this.lstReportes.Size = new System.Drawing.Size(220, 134);
            this.lstReportes.TabIndex = 0;
            this.lstReportes.SelectedIndexChanged += new System.EventHandler(this.lstReportes_SelectedIndexChanged);
            // 
            // lblEstado
            // 
            this.lblEstado.Location = new System.Drawing.Point(244, 12);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Text = "Estado";
            // 
            // cboEstado
            // 
            this.cboEstado.Location = new System.Drawing.Point(244, 28);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEstado.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboEstado.Size = new System.Drawing.Size(150, 20);
            this.cboEstado.TabIndex = 1;
            // 
            // lblDesde
            // 
            this.lblDesde.Location = new System.Drawing.Point(244, 56);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Text = "Desde";
            // 
            // dtDesde
            // 
            this.dtDesde.EditValue = null;
            this.dtDesde.Location = new System.Drawing.Point(244, 72);
            this.dtDesde.Name = "dtDesde";
            this.dtDesde.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDesde.Size = new System.Drawing.Size(150, 20);
            this.dtDesde.TabIndex = 2;
            // 
            // lblHasta
            // 
            this.lblHasta.Location = new System.Drawing.Point(244, 100);
            this.lblHasta.Name = "lblHasta";
            this.lblHasta.Text = "Hasta";
            // 
            // dtHasta
            // 
            this.dtHasta.EditValue = null;
            this.dtHasta.Location = new System.Drawing.Point(244, 116);
            this.dtHasta.Name = "dtHasta";
            this.dtHasta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtHasta.Size = new System.Drawing.Size(150, 20);
            this.dtHasta.TabIndex = 3;
            // 
            // cmdVer
            // 
            this.cmdVer.Location = new System.Drawing.Point(244, 156);
            this.cmdVer.Name = "cmdVer";
            this.cmdVer.Size = new System.Drawing.Size(72, 23);
            this.cmdVer.TabIndex = 4;
            this.cmdVer.Text = "Ver";
            this.cmdVer.Click += new System.EventHandler(this.cmdVer_Click);
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Location = new System.Drawing.Point(322, 156);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(72, 23);
            this.cmdCerrar.TabIndex = 5;
            this.cmdCerrar.Text = "Cerrar";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // frmReportes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 191);
            this.Controls.Add(this.cmdCerrar);
            this.Controls.Add(this.cmdVer);
            this.Controls.Add(this.dtHasta);
            this.Controls.Add(this.lblHasta);
            this.Controls.Add(this.dtDesde);
            this.Controls.Add(this.lblDesde);
            this.Controls.Add(this.cboEstado);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.lstReportes);
            this.Name = "frmReportes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reportes";
            this.Load += new System.EventHandler(this.frmReportes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboEstado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDesde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHasta.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
