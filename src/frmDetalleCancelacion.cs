/*
 * Shows, in a read-only grid, the consumption rows of one item and subitem of a dispatch. The
 * constructor only stores the three keys. The Load handler queries the whole dispatch through
 * FiltrosReportes, copies the matching rows into a table with the same columns and binds that
 * table to the grid. Pressing Escape in the grid closes the form.
 */
namespace Consulta_DJAI
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// Cancelaciones (consumos) de un item y subitem de una DJAI: las filas de
    /// sp_rep_DJAI_Detalle_Full_Buscar de ese item y subitem.
    /// </summary>
    public class frmDetalleCancelacion : Form
    {
        private IContainer components;
        private GridControl gridControl1;
        private GridView gridView1;
        private string IdnDespacho;
        private string Item;
        private string SubItem;

        public frmDetalleCancelacion(string idnDespacho, string item, string subItem)
        {
            this.InitializeComponent();
            this.IdnDespacho = idnDespacho;
            this.Item = item;
            this.SubItem = subItem;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmDetalleCancelacion_Load(object sender, EventArgs e)
        {
            FiltrosReportes filtro = new FiltrosReportes();
            filtro.IDN_DESPACHO = this.IdnDespacho;
            // Only IDN_DESPACHO is set in the filter, so the procedure returns every item of the
            // dispatch and the item filtering happens below, in memory. A null table closes the
            // form before it is shown.
            DataTable dt = Consulta_DJAI.Reportes.Reportes_da.getDatosReporte("sp_rep_DJAI_Detalle_Full_Buscar", filtro);
            if (dt == null)
            {
                base.Close();
                return;
            }
            // Las filas de este item y subitem; un valor nulo cuenta como vacio.
            DataTable dtItem = dt.Clone();
            foreach (DataRow dr in dt.Rows)
            {
                // The comparison is exact and on text, so an item passed as "1" does not match a
                // stored value of "01".
                if (Convert.ToString(dr["NRO_ITEM"]) == this.Item && Convert.ToString(dr["NRO_SUBITEM"]) == this.SubItem)
                {
                    dtItem.ImportRow(dr);
                }
            }
            this.gridControl1.DataSource = dtItem;
            this.Text = "Detalle de Cancelaciones - Despacho " + this.IdnDespacho + " Item " + this.Item + " Sub Item " + this.SubItem;
        }

        private void gridControl1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape is handled on the grid because the grid holds the focus, and the form sets no
            // CancelButton.
            if (e.KeyChar == (char)(Keys.Escape))
            {
                base.Close();
            }
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.gridControl1.BeginInit();
            this.gridView1.BeginInit();
            base.SuspendLayout();
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(800, 300);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            this.gridControl1.KeyPress += new KeyPressEventHandler(this.gridControl1_KeyPress);
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(800, 300);
            base.Controls.Add(this.gridControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDetalleCancelacion";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Detalle de Cancelaciones";
            base.Load += new EventHandler(this.frmDetalleCancelacion_Load);
            this.gridControl1.EndInit();
            this.gridView1.EndInit();
            base.ResumeLayout(false);
        }
    }
}
