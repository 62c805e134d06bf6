namespace Consulta_DJAI
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblEstado = new DevExpress.XtraEditors.LabelControl();
            this.cboEstado = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDesde = new DevExpress.XtraEditors.LabelControl();
            this.dtDesde = new DevExpress.XtraEditors.DateEdit();
            this.lblHasta = new DevExpress.XtraEditors.LabelControl();
            this.dtHasta = new DevExpress.XtraEditors.DateEdit();
            this.lblDiasRestantes = new DevExpress.XtraEditors.LabelControl();
            this.txtDiasRestantes = new DevExpress.XtraEditors.TextEdit();
            this.lblDespacho = new DevExpress.XtraEditors.LabelControl();
            this.txtDespacho = new DevExpress.XtraEditors.TextEdit();
            this.lblCuit = new DevExpress.XtraEditors.LabelControl();
            this.txtCuit = new DevExpress.XtraEditors.TextEdit();
            this.lblNombre = new DevExpress.XtraEditors.LabelControl();
            this.txtNombre = new DevExpress.XtraEditors.TextEdit();
            this.lblArticulo = new DevExpress.XtraEditors.LabelControl();
            this.txtArticulo = new DevExpress.XtraEditors.TextEdit();
            this.lblAduana = new DevExpress.XtraEditors.LabelControl();
            this.txtAduana = new DevExpress.XtraEditors.TextEdit();
            this.lblPosicion = new DevExpress.XtraEditors.LabelControl();
            this.txtPosicion = new DevExpress.XtraEditors.TextEdit();
            this.lblPais = new DevExpress.XtraEditors.LabelControl();
            this.txtPais = new DevExpress.XtraEditors.TextEdit();
            this.cmdBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.cmdDetalle = new DevExpress.XtraEditors.SimpleButton();
            this.cmdEstado = new DevExpress.XtraEditors.SimpleButton();
            this.cmdVencimiento = new DevExpress.XtraEditors.SimpleButton();
            this.cmdMovimientos = new DevExpress.XtraEditors.SimpleButton();
            this.cmdObservaciones = new DevExpress.XtraEditors.SimpleButton();
            this.cmdDatosArribo = new DevExpress.XtraEditors.SimpleButton();
            this.cmdGrafico = new DevExpress.XtraEditors.SimpleButton();
            this.cmdIncompletas = new DevExpress.XtraEditors.SimpleButton();
            this.cmdReportes = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statuslabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboEstado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDesde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHasta.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEstado
            // 
            this.lblEstado.Location = new System.Drawing.Point(12, 8);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.TabIndex = 0;
            this.lblEstado.Text = "Estado";
            // 
            // cboEstado
            // 
            this.cboEstado.Location = new System.Drawing.Point(12, 24);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEstado.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboEstado.Size = new System.Drawing.Size(150, 20);
            this.cboEstado.TabIndex = 1;
            // 
            // lblDesde
            // 
            this.lblDesde.Location = new System.Drawing.Point(170, 8);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.TabIndex = 2;
            this.lblDesde.Text = "Oficializada desde";
            // 
            // dtDesde
            // 
            this.dtDesde.Location = new System.Drawing.Point(170, 24);
            this.dtDesde.Name = "dtDesde";
            this.dtDesde.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDesde.EditValue = null;
            this.dtDesde.Size = new System.Drawing.Size(100, 20);
            this.dtDesde.TabIndex = 3;
            // 
            // lblHasta
            // 
            this.lblHasta.Location = new System.Drawing.Point(278, 8);
            this.lblHasta.Name = "lblHasta";
            this.lblHasta.TabIndex = 4;
            this.lblHasta.Text = "Hasta";
            // 
            // dtHasta
            // 
            this.dtHasta.Location = new System.Drawing.Point(278, 24);
            this.dtHasta.Name = "dtHasta";
            this.dtHasta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtHasta.EditValue = null;
            this.dtHasta.Size = new System.Drawing.Size(100, 20);
            this.dtHasta.TabIndex = 5;
            // 
            // lblDiasRestantes
            // 
            this.lblDiasRestantes.Location = new System.Drawing.Point(386, 8);
            this.lblDiasRestantes.Name = "lblDiasRestantes";
            this.lblDiasRestantes.TabIndex = 6;
            this.lblDiasRestantes.Text = "Dias restantes";
            // 
            // txtDiasRestantes
            // 
            this.txtDiasRestantes.Location = new System.Drawing.Point(386, 24);
            this.txtDiasRestantes.Name = "txtDiasRestantes";
            this.txtDiasRestantes.Size = new System.Drawing.Size(80, 20);
            this.txtDiasRestantes.TabIndex = 7;
            // 
            // lblDespacho
            // 
            this.lblDespacho.Location = new System.Drawing.Point(474, 8);
            this.lblDespacho.Name = "lblDespacho";
            this.lblDespacho.TabIndex = 8;
            this.lblDespacho.Text = "Despacho";
            // 
            // txtDespacho
            // 
            this.txtDespacho.Location = new System.Drawing.Point(474, 24);
            this.txtDespacho.Name = "txtDespacho";
            this.txtDespacho.Size = new System.Drawing.Size(130, 20);
            this.txtDespacho.TabIndex = 9;
            // 
            // lblCuit
            // 
            this.lblCuit.Location = new System.Drawing.Point(612, 8);
            this.lblCuit.Name = "lblCuit";
            this.lblCuit.TabIndex = 10;
            this.lblCuit.Text = "CUIT Impo/Expo";
            // 
            // txtCuit
            // 
            this.txtCuit.Location = new System.Drawing.Point(612, 24);
            this.txtCuit.Name = "txtCuit";
            this.txtCuit.Size = new System.Drawing.Size(100, 20);
            this.txtCuit.TabIndex = 11;
            // 
            // lblNombre
            // 
            this.lblNombre.Location = new System.Drawing.Point(720, 8);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.TabIndex = 12;
            this.lblNombre.Text = "Nombre Impo/Expo";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(720, 24);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(160, 20);
            this.txtNombre.TabIndex = 13;
            // 
            // lblArticulo
            // 
            this.lblArticulo.Location = new System.Drawing.Point(12, 52);
            this.lblArticulo.Name = "lblArticulo";
            this.lblArticulo.TabIndex = 14;
            this.lblArticulo.Text = "Articulo";
            // 
            // txtArticulo
            // 
            this.txtArticulo.Location = new System.Drawing.Point(12, 68);
            this.txtArticulo.Name = "txtArticulo";
            this.txtArticulo.Size = new System.Drawing.Size(150, 20);
            this.txtArticulo.TabIndex = 15;
            // 
            // lblAduana
            // 
            this.lblAduana.Location = new System.Drawing.Point(170, 52);
            this.lblAduana.Name = "lblAduana";
            this.lblAduana.TabIndex = 16;
            this.lblAduana.Text = "Cod. Aduana";
            // 
            // txtAduana
            // 
            this.txtAduana.Location = new System.Drawing.Point(170, 68);
            this.txtAduana.Name = "txtAduana";
            this.txtAduana.Size = new System.Drawing.Size(100, 20);
            this.txtAduana.TabIndex = 17;
            // 
            // lblPosicion
            // 
            this.lblPosicion.Location = new System.Drawing.Point(278, 52);
            this.lblPosicion.Name = "lblPosicion";
            this.lblPosicion.TabIndex = 18;
            this.lblPosicion.Text = "Posicion Arancelaria";
            // 
            // txtPosicion
            // 
            this.txtPosicion.Location = new System.Drawing.Point(278, 68);
            this.txtPosicion.Name = "txtPosicion";
            this.txtPosicion.Size = new System.Drawing.Size(188, 20);
            this.txtPosicion.TabIndex = 19;
            // 
            // lblPais
            // 
            this.lblPais.Location = new System.Drawing.Point(474, 52);
            this.lblPais.Name = "lblPais";
            this.lblPais.TabIndex = 20;
            this.lblPais.Text = "Pais Procedencia";
            // 
            // txtPais
            // 
            this.txtPais.Location = new System.Drawing.Point(474, 68);
            this.txtPais.Name = "txtPais";
            this.txtPais.Size = new System.Drawing.Size(130, 20);
            this.txtPais.TabIndex = 21;
            // 
            // cmdBuscar
            // 
            this.cmdBuscar.Location = new System.Drawing.Point(612, 66);
            this.cmdBuscar.Name = "cmdBuscar";
            this.cmdBuscar.Size = new System.Drawing.Size(100, 23);
            this.cmdBuscar.TabIndex = 22;
            this.cmdBuscar.Text = "Buscar";
            this.cmdBuscar.Click += new System.EventHandler(this.cmdBuscar_Click);
            // 
            // cmdDetalle
            // 
            this.cmdDetalle.Location = new System.Drawing.Point(12, 110);
            this.cmdDetalle.Name = "cmdDetalle";
            this.cmdDetalle.Size = new System.Drawing.Size(90, 23);
            this.cmdDetalle.TabIndex = 23;
            this.cmdDetalle.Text = "Detalle";
            this.cmdDetalle.Click += new System.EventHandler(this.cmdDetalle_Click);
            // 
            // cmdEstado
            // 
            this.cmdEstado.Location = new System.Drawing.Point(108, 110);
            this.cmdEstado.Name = "cmdEstado";
            this.cmdEstado.Size = new System.Drawing.Size(90, 23);
            this.cmdEstado.TabIndex = 24;
            this.cmdEstado.Text = "Estado";
            this.cmdEstado.Click += new System.EventHandler(this.cmdEstado_Click);
            // 
            // cmdVencimiento
            // 
            this.cmdVencimiento.Location = new System.Drawing.Point(204, 110);
            this.cmdVencimiento.Name = "cmdVencimiento";
            this.cmdVencimiento.Size = new System.Drawing.Size(90, 23);
            this.cmdVencimiento.TabIndex = 25;
            this.cmdVencimiento.Text = "Vencimiento";
            this.cmdVencimiento.Click += new System.EventHandler(this.cmdVencimiento_Click);
            // 
            // cmdMovimientos
            // 
            this.cmdMovimientos.Location = new System.Drawing.Point(300, 110);
            this.cmdMovimientos.Name = "cmdMovimientos";
            this.cmdMovimientos.Size = new System.Drawing.Size(90, 23);
            this.cmdMovimientos.TabIndex = 26;
            this.cmdMovimientos.Text = "Movimientos";
            this.cmdMovimientos.Click += new System.EventHandler(this.cmdMovimientos_Click);
            // 
            // cmdObservaciones
            // 
            this.cmdObservaciones.Location = new System.Drawing.Point(396, 110);
            this.cmdObservaciones.Name = "cmdObservaciones";
            this.cmdObservaciones.Size = new System.Drawing.Size(100, 23);
            this.cmdObservaciones.TabIndex = 27;
            this.cmdObservaciones.Text = "Observaciones";
            this.cmdObservaciones.Click += new System.EventHandler(this.cmdObservaciones_Click);
            // 
            // cmdDatosArribo
            // 
            this.cmdDatosArribo.Location = new System.Drawing.Point(502, 110);
            this.cmdDatosArribo.Name = "cmdDatosArribo";
            this.cmdDatosArribo.Size = new System.Drawing.Size(100, 23);
            this.cmdDatosArribo.TabIndex = 28;
            this.cmdDatosArribo.Text = "Datos de arribo";
            this.cmdDatosArribo.Click += new System.EventHandler(this.cmdDatosArribo_Click);
            // 
            // cmdGrafico
            // 
            this.cmdGrafico.Location = new System.Drawing.Point(720, 110);
            this.cmdGrafico.Name = "cmdGrafico";
            this.cmdGrafico.Size = new System.Drawing.Size(80, 23);
            this.cmdGrafico.TabIndex = 29;
            this.cmdGrafico.Text = "Grafico";
            this.cmdGrafico.Click += new System.EventHandler(this.cmdGrafico_Click);
            // 
            // cmdIncompletas
            // 
            this.cmdIncompletas.Location = new System.Drawing.Point(806, 110);
            this.cmdIncompletas.Name = "cmdIncompletas";
            this.cmdIncompletas.Size = new System.Drawing.Size(80, 23);
            this.cmdIncompletas.TabIndex = 30;
            this.cmdIncompletas.Text = "Incompletas";
            this.cmdIncompletas.Click += new System.EventHandler(this.cmdIncompletas_Click);
            // 
            // cmdReportes
            // 
            this.cmdReportes.Location = new System.Drawing.Point(892, 110);
            this.cmdReportes.Name = "cmdReportes";
            this.cmdReportes.Size = new System.Drawing.Size(80, 23);
            this.cmdReportes.TabIndex = 31;
            this.cmdReportes.Text = "Reportes";
            this.cmdReportes.Click += new System.EventHandler(this.cmdReportes_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(0, 136);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1000, 402);
            this.gridControl1.TabIndex = 32;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            this.gridControl1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridControl1_KeyPress);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 538);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 33;
            // 
            // statuslabel1
            // 
            this.statuslabel1.Name = "statuslabel1";
            this.statuslabel1.Text = "Cantidad de Registros: 0";
            // 
            // Form1
            // 
            this.AcceptButton = this.cmdBuscar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.cboEstado);
            this.Controls.Add(this.lblDesde);
            this.Controls.Add(this.dtDesde);
            this.Controls.Add(this.lblHasta);
            this.Controls.Add(this.dtHasta);
            this.Controls.Add(this.lblDiasRestantes);
            this.Controls.Add(this.txtDiasRestantes);
            this.Controls.Add(this.lblDespacho);
            this.Controls.Add(this.txtDespacho);
            this.Controls.Add(this.lblCuit);
            this.Controls.Add(this.txtCuit);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblArticulo);
            this.Controls.Add(this.txtArticulo);
            this.Controls.Add(this.lblAduana);
            this.Controls.Add(this.txtAduana);
            this.Controls.Add(this.lblPosicion);
            this.Controls.Add(this.txtPosicion);
            this.Controls.Add(this.lblPais);
            this.Controls.Add(this.txtPais);
            this.Controls.Add(this.cmdBuscar);
            this.Controls.Add(this.cmdDetalle);
            this.Controls.Add(this.cmdEstado);
            this.Controls.Add(this.cmdVencimiento);
            this.Controls.Add(this.cmdMovimientos);
            this.Controls.Add(this.cmdObservaciones);
            this.Controls.Add(this.cmdDatosArribo);
            this.Controls.Add(this.cmdGrafico);
            this.Controls.Add(this.cmdIncompletas);
            this.Controls.Add(this.cmdReportes);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta DJAI";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboEstado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDesde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHasta.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblEstado;
        private DevExpress.XtraEditors.ComboBoxEdit cboEstado;
        private DevExpress.XtraEditors.LabelControl lblDesde;
        private DevExpress.XtraEditors.DateEdit dtDesde;
        private DevExpress.XtraEditors.LabelControl lblHasta;
        private DevExpress.XtraEditors.DateEdit dtHasta;
        private DevExpress.XtraEditors.LabelControl lblDiasRestantes;
        private DevExpress.XtraEditors.TextEdit txtDiasRestantes;
        private DevExpress.XtraEditors.LabelControl lblDespacho;
        private DevExpress.XtraEditors.TextEdit txtDespacho;
        private DevExpress.XtraEditors.LabelControl lblCuit;
        private DevExpress.XtraEditors.TextEdit txtCuit;
        private DevExpress.XtraEditors.LabelControl lblNombre;
        private DevExpress.XtraEditors.TextEdit txtNombre;
        private DevExpress.XtraEditors.LabelControl lblArticulo;
        private DevExpress.XtraEditors.TextEdit txtArticulo;
        private DevExpress.XtraEditors.LabelControl lblAduana;
        private DevExpress.XtraEditors.TextEdit txtAduana;
        private DevExpress.XtraEditors.LabelControl lblPosicion;
        private DevExpress.XtraEditors.TextEdit txtPosicion;
        private DevExpress.XtraEditors.LabelControl lblPais;
        private DevExpress.XtraEditors.TextEdit txtPais;
        private DevExpress.XtraEditors.SimpleButton cmdBuscar;
        private DevExpress.XtraEditors.SimpleButton cmdDetalle;
        private DevExpress.XtraEditors.SimpleButton cmdEstado;
        private DevExpress.XtraEditors.SimpleButton cmdVencimiento;
        private DevExpress.XtraEditors.SimpleButton cmdMovimientos;
        private DevExpress.XtraEditors.SimpleButton cmdObservaciones;
        private DevExpress.XtraEditors.SimpleButton cmdDatosArribo;
        private DevExpress.XtraEditors.SimpleButton cmdGrafico;
        private DevExpress.XtraEditors.SimpleButton cmdIncompletas;
        private DevExpress.XtraEditors.SimpleButton cmdReportes;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statuslabel1;
    }
}
