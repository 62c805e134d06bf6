/*
 * Shows the state-change history for one dispatch identifier in a grid. The constructor stores the
 * identifier, and the Load handler wired in InitializeComponent fetches the movements, binds them
 * and hides the audit and detail columns. It then turns Id_Estado into a drop-down that shows
 * state names loaded by a second query. If the movements query returns null, the form shows a
 * message and closes.
 */
namespace Consulta_DJAI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    public class frmDetalleMovimientos : Form
    {
        private IContainer components;
        private GridControl gridControl1;
        private GridView gridView1;
        /// <summary>
        /// Identifier passed to the movements query on load, set once in the constructor.
        /// </summary>
        private string IdnDespacho;
        private LabelControl labelControl1;

        public frmDetalleMovimientos(string idnDespacho)
        {
            this.InitializeComponent();
            this.IdnDespacho = idnDespacho;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmDetalleMovimientos_Load(object sender, EventArgs e)
        {
            List<Movimientos_Estados_Despachos> movimientos = Movimientos_Estados_DespachosDA.selectBy(this.IdnDespacho, 1);
            // A null list is treated as a failed query, and the form closes before any grid setup
            // runs.
            if (movimientos == null)
            {
                MessageBox.Show("Error");
                base.Close();
            }
            else
            {
                this.gridControl1.DataSource = movimientos;
                this.gridView1.GridControl = this.gridControl1;
                this.gridControl1.Focus();
                // Runs after binding, so it walks the columns generated from the list's fields,
                // and every column starts non-editable.
                foreach (GridColumn column in this.gridView1.Columns)
                {
                    column.OptionsColumn.AllowEdit = false;
                    // Field names are compared in lower case, so "Codigo" or "CODIGO" also match.
                    switch (column.FieldName.ToLower())
                    {
                        case "creadoel":
                        case "creadopor":
                        case "modificadopor":
                        case "modificadoel":
                        case "generadorid":
                        case "descripcion":
                        case "fecha":
                            column.Visible = false;
                            break;

                        // Codigo is the only column made editable again.
                        case "codigo":
                            column.OptionsColumn.AllowEdit = true;
                            column.MinWidth = 30;
                            break;
                    }
                }
                // Relies on the bound items exposing an Id_Estado field. The lookup matches its
                // value against Generadorid and shows the matching Estado_DJAI text.
                this.gridView1.Columns["Id_Estado"].Visible = true;
                this.gridView1.Columns["Id_Estado"].ColumnEdit = new RepositoryItemLookUpEdit { 
                    AutoHeight = true, 
                    Columns = { 
                        new LookUpColumnInfo("Estado", 250, "Valor") } };
                ((RepositoryItemLookUpEdit) this.gridView1.Columns["Id_Estado"].ColumnEdit).DisplayMember = "Estado_DJAI";
                ((RepositoryItemLookUpEdit) this.gridView1.Columns["Id_Estado"].ColumnEdit).DropDownRows = 15;
                ((RepositoryItemLookUpEdit) this.gridView1.Columns["Id_Estado"].ColumnEdit).PopupWidth = 150;
                ((RepositoryItemLookUpEdit) this.gridView1.Columns["Id_Estado"].ColumnEdit).ValueMember = "Generadorid";
                List<ESTADOS_DJAI> estados = Estados_DJAIDA.selectAll(true);
                // If the states query returns null, the lookup keeps no data source, but the
                // column is still captioned Estado.
                if (estados != null)
                {
                    ((RepositoryItemLookUpEdit) this.gridView1.Columns["Id_Estado"].ColumnEdit).DataSource = estados;
                }
                this.gridView1.Columns["Id_Estado"].Caption = "Estado";
            }
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.labelControl1 = new LabelControl();
            this.gridControl1.BeginInit();
            this.gridView1.BeginInit();
            base.SuspendLayout();
            this.gridControl1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.gridControl1.Location = new Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(577, 296);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.labelControl1.Location = new Point(4, 300);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(398, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Para el estado Observada la fecha involucrada es la fecha de impresion de estados";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(577, 315);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.gridControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDetalleMovimientos";
            this.Text = "Detalle de Movimientos de Estados";
            base.Load += new EventHandler(this.frmDetalleMovimientos_Load);
            this.gridControl1.EndInit();
            this.gridView1.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
