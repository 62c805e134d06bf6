/*
 * Loads the rows for one dispatch identifier into a read-only grid, then lets the user act on them
 * through buttons and keys. The constructor stores the identifier and loads the full rows through
 * cargarDatos. The basic button reloads the same identifier as a different row type. Double-click
 * or Enter reads the focused row and opens a modal detail dialog, and Escape closes the form. One
 * button previews a full report for the focused row, and another writes the grid to an XLS file in
 * the user's documents folder and then opens Explorer on it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Consulta_DJAI
{
	public class frmDetalleDJAI : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colDESPACHO;
        private DevExpress.XtraGrid.Columns.GridColumn colSufijosdeValor;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraGrid.Columns.GridColumn colDISPONIBLE;
        private DevExpress.XtraGrid.Columns.GridColumn colCantidad;
        private DevExpress.XtraEditors.SimpleButton cmdCerrar;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statuslabel1;
        private System.Windows.Forms.ToolStripStatusLabel statuslabel2;
        private DevExpress.XtraGrid.Columns.GridColumn colNro_Item;
        private DevExpress.XtraGrid.Columns.GridColumn colNro_Subitem;
        private DevExpress.XtraGrid.Columns.GridColumn colDescargada;
        private DevExpress.XtraGrid.Columns.GridColumn colPosicionArancelaria;
        private DevExpress.XtraGrid.Columns.GridColumn colFob_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn colMonto_Fob;
        private DevExpress.XtraGrid.Columns.GridColumn colPais_Procedencia;
        private DevExpress.XtraEditors.SimpleButton cmdExportarInfo;
        private DevExpress.XtraEditors.SimpleButton cmdExportar;
        private DevExpress.XtraGrid.Columns.GridColumn colCantidadDisponible;
        private DevExpress.XtraGrid.Columns.GridColumn colPais_Origen;
        private DevExpress.XtraGrid.Columns.GridColumn colDescripcion;
        private DevExpress.XtraGrid.Columns.GridColumn colMarca;
        private DevExpress.XtraGrid.Columns.GridColumn colModelo;
        private DevExpress.XtraEditors.SimpleButton cmdInformacionBasica;
        private DevExpress.XtraGrid.Columns.GridColumn colDESCRIPCION_NCM;

        /// <summary>
        /// Set once, by the constructor. The basic reload and the export file name use it, while
        /// the dialog and the report read the focused row instead.
        /// </summary>
        string idn_despacho;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetalleDJAI));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDESPACHO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNro_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNro_Subitem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCantidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescargada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCantidadDisponible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDISPONIBLE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosicionArancelaria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSufijosdeValor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFob_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMonto_Fob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPais_Procedencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPais_Origen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModelo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDESCRIPCION_NCM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.cmdCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statuslabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statuslabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmdExportarInfo = new DevExpress.XtraEditors.SimpleButton();
            this.cmdExportar = new DevExpress.XtraEditors.SimpleButton();
            this.cmdInformacionBasica = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.gridControl1.Size = new System.Drawing.Size(999, 434);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            this.gridControl1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridControl1_KeyPress);
            this.gridControl1.Click += new System.EventHandler(this.gridControl1_Click_1);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDESPACHO,
            this.colNro_Item,
            this.colNro_Subitem,
            this.colCantidad,
            this.colDescargada,
            this.colCantidadDisponible,
            this.colDISPONIBLE,
            this.colPosicionArancelaria,
            this.colSufijosdeValor,
            this.colFob_Unitario,
            this.colMonto_Fob,
            this.colPais_Procedencia,
            this.colPais_Origen,
            this.colDescripcion,
            this.colMarca,
            this.colModelo,
            this.colDESCRIPCION_NCM});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsFind.AlwaysVisible = true;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ApplyChangesOnLeave;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowVertLines = false;
            // 
            // colDESPACHO
            // 
            this.colDESPACHO.Caption = "Despacho";
            this.colDESPACHO.FieldName = "DESPACHO";
            this.colDESPACHO.MinWidth = 100;
            this.colDESPACHO.Name = "colDESPACHO";
            this.colDESPACHO.OptionsColumn.ReadOnly = true;
            this.colDESPACHO.Visible = true;
            this.colDESPACHO.VisibleIndex = 0;
            this.colDESPACHO.Width = 100;
            // 
            // colNro_Item
            // 
            this.colNro_Item.Caption = "Item";
            this.colNro_Item.FieldName = "NRO_ITEM";
            this.colNro_Item.Name = "colNro_Item";
            this.colNro_Item.Visible = true;
            this.colNro_Item.VisibleIndex = 1;
            // 
            // colNro_Subitem
            // 
            this.colNro_Subitem.Caption = "Sub Item";
            this.colNro_Subitem.FieldName = "NRO_SUBITEM";
            this.colNro_Subitem.Name = "colNro_Subitem";
            this.colNro_Subitem.Visible = true;
            this.colNro_Subitem.VisibleIndex = 2;
            // 
            // colCantidad
            // 
            this.colCantidad.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colCantidad.AppearanceCell.Options.UseBackColor = true;
            this.colCantidad.Caption = "Cantidad";
            this.colCantidad.DisplayFormat.FormatString = "n4";
            this.colCantidad.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCantidad.FieldName = "CANTIDAD";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.OptionsColumn.ReadOnly = true;
            this.colCantidad.Visible = true;
            this.colCantidad.VisibleIndex = 3;
            // 
            // colDescargada
            // 
            this.colDescargada.Caption = "Descargada";
            this.colDescargada.DisplayFormat.FormatString = "n4";
            this.colDescargada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDescargada.FieldName = "DESCARGADA_";
            this.colDescargada.Name = "colDescargada";
            this.colDescargada.Visible = true;
            this.colDescargada.VisibleIndex = 4;
            // 
            // colCantidadDisponible
            // 
            this.colCantidadDisponible.Caption = "Disponible";
            this.colCantidadDisponible.DisplayFormat.FormatString = "n4";
            this.colCantidadDisponible.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCantidadDisponible.FieldName = "CANTIDAD_DISPONIBLE";
            this.colCantidadDisponible.Name = "colCantidadDisponible";
            this.colCantidadDisponible.Visible = true;
            this.colCantidadDisponible.VisibleIndex = 5;
            // 
            // colDISPONIBLE
            // 
            this.colDISPONIBLE.Caption = "% Disponible";
            this.colDISPONIBLE.FieldName = "DISPONIBLE";
            this.colDISPONIBLE.Name = "colDISPONIBLE";
            this.colDISPONIBLE.OptionsColumn.ReadOnly = true;
            this.colDISPONIBLE.Visible = true;
            this.colDISPONIBLE.VisibleIndex = 8;
            // 
            // colPosicionArancelaria
            // 
            this.colPosicionArancelaria.Caption = "Posicion Arancelaria";
            this.colPosicionArancelaria.FieldName = "POSICION_ARANCELARIA";
            this.colPosicionArancelaria.MaxWidth = 120;
            this.colPosicionArancelaria.Name = "colPosicionArancelaria";
            this.colPosicionArancelaria.Visible = true;
            this.colPosicionArancelaria.VisibleIndex = 6;
            // 
            // colSufijosdeValor
            // 
            this.colSufijosdeValor.Caption = "Sufijos de Valor";
            this.colSufijosdeValor.FieldName = "SUFIJOS_DE_VALOR";
            this.colSufijosdeValor.Name = "colSufijosdeValor";
            this.colSufijosdeValor.OptionsColumn.ReadOnly = true;
            this.colSufijosdeValor.Visible = true;
            this.colSufijosdeValor.VisibleIndex = 7;
            // 
            // colFob_Unitario
            // 
            this.colFob_Unitario.Caption = "FobUnitario";
            this.colFob_Unitario.DisplayFormat.FormatString = "n4";
            this.colFob_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFob_Unitario.FieldName = "FOB_UNITARIO";
            this.colFob_Unitario.Name = "colFob_Unitario";
            this.colFob_Unitario.Visible = true;
            this.colFob_Unitario.VisibleIndex = 9;
            // 
            // colMonto_Fob
            // 
            this.colMonto_Fob.Caption = "MontoFob";
            this.colMonto_Fob.DisplayFormat.FormatString = "n4";
            this.colMonto_Fob.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMonto_Fob.FieldName = "MONTO_FOB";
            this.colMonto_Fob.Name = "colMonto_Fob";
            this.colMonto_Fob.Visible = true;
            this.colMonto_Fob.VisibleIndex = 10;
            // 
            // colPais_Procedencia
            // 
            this.colPais_Procedencia.Caption = "PaisProcedencia";
            this.colPais_Procedencia.FieldName = "PAIS_PROCEDENCIA";
            this.colPais_Procedencia.Name = "colPais_Procedencia";
            this.colPais_Procedencia.Visible = true;
            this.colPais_Procedencia.VisibleIndex = 12;
            // 
            // colPais_Origen
            // 
            this.colPais_Origen.Caption = "PaisOrigen";
            this.colPais_Origen.FieldName = "PAIS_ORIGEN";
            this.colPais_Origen.Name = "colPais_Origen";
            this.colPais_Origen.Visible = true;
            this.colPais_Origen.VisibleIndex = 11;
            // 
            // colDescripcion
            // 
            this.colDescripcion.Caption = "Descripcion";
            this.colDescripcion.FieldName = "DESCRIPCION";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.Visible = true;
            this.colDescripcion.VisibleIndex = 13;
            // 
            // colMarca
            // 
            this.colMarca.Caption = "Marca";
            this.colMarca.FieldName = "MARCA";
            this.colMarca.Name = "colMarca";
            this.colMarca.Visible = true;
            this.colMarca.VisibleIndex = 14;
            // 
            // colModelo
            // 
            this.colModelo.Caption = "Modelo";
            this.colModelo.FieldName = "MODELO";
            this.colModelo.Name = "colModelo";
            this.colModelo.Visible = true;
            this.colModelo.VisibleIndex = 15;
            // 
            // colDESCRIPCION_NCM
            // 
            this.colDESCRIPCION_NCM.Caption = "Descripcion NCM";
            this.colDESCRIPCION_NCM.FieldName = "DESCRIPCION_NCM";
            this.colDESCRIPCION_NCM.Name = "colDESCRIPCION_NCM";
            this.colDESCRIPCION_NCM.Visible = true;
            this.colDESCRIPCION_NCM.VisibleIndex = 16;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.EndColor = System.Drawing.Color.Empty;
            this.repositoryItemProgressBar1.Maximum = 200;
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.Step = 1;
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCerrar.Location = new System.Drawing.Point(912, 12);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(75, 23);
            this.cmdCerrar.TabIndex = 2;
            this.cmdCerrar.Text = "Cerrar";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslabel1,
            this.statuslabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 412);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(999, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // statuslabel1
            // 
            this.statuslabel1.Name = "statuslabel1";
            this.statuslabel1.Size = new System.Drawing.Size(118, 17);
            this.statuslabel1.Text = "toolStripStatusLabel1";
            // 
            // statuslabel2
            // 
            this.statuslabel2.Name = "statuslabel2";
            this.statuslabel2.Size = new System.Drawing.Size(278, 17);
            this.statuslabel2.Text = "     Presiones ESC para Salir o Enter para Seleccionar ";
            // 
            // cmdExportarInfo
            // 
            this.cmdExportarInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExportarInfo.Location = new System.Drawing.Point(619, 12);
            this.cmdExportarInfo.Name = "cmdExportarInfo";
            this.cmdExportarInfo.Size = new System.Drawing.Size(126, 23);
            this.cmdExportarInfo.TabIndex = 2;
            this.cmdExportarInfo.Text = "Detalle de Consumos";
            this.cmdExportarInfo.Click += new System.EventHandler(this.cmdExportarInfo_Click);
            // 
            // cmdExportar
            // 
            this.cmdExportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExportar.Location = new System.Drawing.Point(750, 12);
            this.cmdExportar.Name = "cmdExportar";
            this.cmdExportar.Size = new System.Drawing.Size(102, 23);
            this.cmdExportar.TabIndex = 2;
            this.cmdExportar.Text = "Exportar a XLS";
            this.cmdExportar.Click += new System.EventHandler(this.cmdExportar_Click);
            // 
            // cmdInformacionBasica
            // 
            this.cmdInformacionBasica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdInformacionBasica.Location = new System.Drawing.Point(510, 12);
            this.cmdInformacionBasica.Name = "cmdInformacionBasica";
            this.cmdInformacionBasica.Size = new System.Drawing.Size(103, 23);
            this.cmdInformacionBasica.TabIndex = 2;
            this.cmdInformacionBasica.Text = "Informacion Basica";
            this.cmdInformacionBasica.Click += new System.EventHandler(this.cmdInformacionBasica_Click);
            // 
            // frmDetalleDJAI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 434);
            this.ControlBox = false;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.cmdExportar);
            this.Controls.Add(this.cmdInformacionBasica);
            this.Controls.Add(this.cmdExportarInfo);
            this.Controls.Add(this.cmdCerrar);
            this.Controls.Add(this.gridControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDetalleDJAI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detalle DJAI";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Loading runs inside the constructor, before the form is shown. A null result shows the
        /// error message and calls Close from here.
        /// </summary>
        public frmDetalleDJAI(string IDN_DESPACHO)
        {
            InitializeComponent();
            KeyPreview = true;
            idn_despacho = IDN_DESPACHO;
            cargarDatos(IDN_DESPACHO, false);
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gridControl1_Click(object sender, EventArgs e)
        {
        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Basico chooses the source. False loads Detalle_DJAI rows through selectAll, and true
        /// loads Detalle_DJAI_Basica rows through selectData. A null list counts as failure: it
        /// shows a generic message, closes the form and skips the focus step. An empty list is not
        /// a failure; it shows "Cantidad de Registros: 0" and an empty grid.
        /// </summary>
        private void cargarDatos(string IDN_DESPACHO, Boolean Basico)
        {
            if (!Basico)
            {
                List<Detalle_DJAI> obj = Detalle_DJAIDA.selectAll(IDN_DESPACHO);
                if (obj == null)
                {
                    MessageBox.Show("Error");
                    Close();
                    return;
                }
                statuslabel1.Text = "Cantidad de Registros: " + obj.Count.ToString();
                gridControl1.DataSource = obj;
            }
            else
            {
                List<Detalle_DJAI_Basica> obj = Detalle_DJAI_BasicaDA.selectData(IDN_DESPACHO);
                if (obj == null)
                {
                    MessageBox.Show("Error");
                    Close();
                    return;
                }

                // Only the basic branch clears columns, because the designer columns are bound to
                // the full rows' field names. The full load runs only from the constructor, so the
                // designer columns are not restored after this.
                gridView1.Columns.Clear();

                statuslabel1.Text = "Cantidad de Registros: " + obj.Count.ToString();
                gridControl1.DataSource = obj;
            }

            // Focus moves to the grid so that Enter and Escape reach its KeyPress handler right
            // away.
            gridView1.GridControl = gridControl1;
            gridControl1.Focus ();
        }

        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            GridView view = gridControl1.MainView as GridView;

            // Uses the display text, so the value passed on is the formatted cell, not the raw
            // field. An empty string means there is no focused data row, and nothing opens.
            // Columns are found by field name, so this also works after the basic view rebuilt them.
            string IDN_DESPACHO = view.GetRowCellDisplayText(gridView1.FocusedRowHandle, view.Columns["DESPACHO"]);
            
            // The basic rows have no item or subitem, so both are empty in that view.
            string ITEM = view.GetRowCellDisplayText(gridView1.FocusedRowHandle, view.Columns["NRO_ITEM"]);
            string SUBITEM = view.GetRowCellDisplayText(gridView1.FocusedRowHandle, view.Columns["NRO_SUBITEM"]);

            if(IDN_DESPACHO != "")
            {
                // The dialog is modal and owned by this form, so the handler returns only after it
                // closes. It receives the formatted text of the three cells.
                frmDetalleCancelacion frm = new frmDetalleCancelacion(IDN_DESPACHO, ITEM, SUBITEM);
                frm.ShowDialog(this);
            }
        }

        private void gridControl1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is Enter, which reuses the double-click path. Escape reuses the close button.
            // The two checks are independent, and one key can match at most one of them.
            if (e.KeyChar == '\r')
            {
                gridControl1_DoubleClick(sender, e);
            }
            if (e.KeyChar == (char)(Keys.Escape))
            {
                cmdCerrar_Click(sender, e);
            }
        }

        private void cmdExportarInfo_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the report is built and previewed, which blocks
            // repeated clicks. It is enabled again even if the query or report throws.
            cmdExportarInfo.Enabled = false;
            try
            {
                GridView view = gridControl1.MainView as GridView;

                String Desp = view.GetRowCellDisplayText(gridView1.FocusedRowHandle, view.Columns["DESPACHO"]);

                // With no focused data row the text is empty and nothing is built. The finally
                // block still enables the button again.
                if (string.IsNullOrEmpty(Desp))
                {
                    return;
                }

                DevExpress.XtraReports.UI.XtraReport xReport = null;
                FiltrosReportes filtro = new FiltrosReportes();
            
                filtro.IDN_DESPACHO = Desp;
            
                xReport = new Reportes.DJAI_Detalle_Full_rp();

                // The filter carries only the dispatch taken from the focused row. The stored
                // procedure's table becomes the report's data source.
                System.Data.DataTable dt = Consulta_DJAI.Reportes.Reportes_da.getDatosReporte("sp_rep_DJAI_Detalle_Full_Buscar", filtro);
                xReport.DataSource = dt;

                DevExpress.XtraReports.UI.ReportPrintTool printTool1 = new DevExpress.XtraReports.UI.ReportPrintTool(xReport);
                // Passing false builds the pages before the preview opens rather than in the
                // background.
                printTool1.Report.CreateDocument(false);
                printTool1.ShowPreview();
            }
            finally
            {
                cmdExportarInfo.Enabled = true;
            }
        }

        private void gridControl1_Click_1(object sender, EventArgs e)
        {

        }

        private void cmdExportar_Click(object sender, EventArgs e)
        {
            // Personal is the user's documents folder, and the export is written there.
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string IDN_DESPACHO = this.idn_despacho;

            System.IO.DirectoryInfo documentsFolder = new System.IO.DirectoryInfo(path);
            // The suffix is the folder's last write time in ticks plus one. For example, 1000
            // gives Exp_<id>_1001.XLS. Creating the file changes the folder's write time, so a
            // later export normally gets a different name.
            long unique = documentsFolder.LastWriteTime.Ticks + 1;
            // The name uses the stored identifier, not the focused row. The export writes
            // whichever view is loaded, full or basic.
            string fileName = string.Format("Exp_" + IDN_DESPACHO + "_{0}.XLS", unique);
            fileName = System.IO.Path.Combine(path, fileName);
            
            DevExpress.XtraPrinting.XlsExportOptions exportOptions = new DevExpress.XtraPrinting.XlsExportOptions();
            exportOptions.ShowGridLines = true;

            this.gridControl1.ExportToXls(fileName, exportOptions);
            // The "/select ," argument makes Explorer open the folder with the new file
            // highlighted. ExecuteShellCommand waits for that process to exit before this handler
            // returns.
            ExecuteShellCommand("Explorer.exe", "/select ," + fileName);
        }

        /// <summary>
        /// Runs a program with an optional argument string; a null or empty command line becomes no
        /// arguments. Exceptions from building or starting the process are written to the console
        /// and not rethrown, so the caller never sees a failure. The finally block closes and
        /// disposes the process in every case.
        /// </summary>
        void ExecuteShellCommand(string _FileToExecute, string _CommandLine)
        {
            System.Diagnostics.Process process = null;
            try
            {
                process = new System.Diagnostics.Process();

                string arguments = "";
                if ((_CommandLine != null) && (_CommandLine.Length > 0))
                {
                    arguments = _CommandLine;
                }

                // The program is started directly, without going through the command interpreter
                System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo(_FileToExecute, arguments);

                // No window is needed
                processStartInfo.CreateNoWindow = true;

                // Do not use the shell
                processStartInfo.UseShellExecute = false;

                // Redirect the standard streams
                processStartInfo.RedirectStandardOutput = true;
                processStartInfo.RedirectStandardInput = true;
                processStartInfo.RedirectStandardError = true;
                process.StartInfo = processStartInfo;

                // Start the process
                process.Start();

                // Wait for the end
                process.WaitForExit();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                System.Console.WriteLine("Win32 Exception caught in process: {0}", ex.ToString());
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception caught in process: {0}", ex.ToString());
            }
            finally
            {
                process.Close();
                process.Dispose();
                process = null;
            }
        }

        /// <summary>
        /// Reloads the stored identifier as basic rows, replacing the grid's columns and data
        /// source.
        /// </summary>
        private void cmdInformacionBasica_Click(object sender, EventArgs e)
        {
            cargarDatos(idn_despacho, true);
        }
    }
}
