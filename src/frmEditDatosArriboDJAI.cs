/*
 * Loads the arrival data of one dispatch into three editors and, on Aceptar, writes them back
 * through CARATULA_DJAI_EDICIONDA.update. Load reads the stored record, or a blank one keyed by
 * the dispatch when none exists. The control box is hidden, so Aceptar and Cancelar are the only
 * ways to close the dialog, and only Aceptar sets _DATOS_ARRIBO.
 */
using System;
using System.Windows.Forms;

namespace Consulta_DJAI
{
    /// <summary>
    /// Dialogo que edita los datos de arribo (transporte, fecha y notas) de un despacho. El
    /// llamador lee _DATOS_ARRIBO al cerrarse; queda null si el usuario cancela.
    /// </summary>
    public class frmEditDatosArriboDJAI : Form
    {
        private string _IDN_DESPACHO;
        public CARATULA_DJAI_EDICION _DATOS_ARRIBO;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton cmdCancelar;
        private DevExpress.XtraEditors.SimpleButton cmdAceptar;
        private DevExpress.XtraEditors.TextEdit txtMedioTransporte;
        private DevExpress.XtraEditors.DateEdit dtFechaArribo;
        private DevExpress.XtraEditors.TextEdit txtNotas;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;

        public frmEditDatosArriboDJAI(string IDN_DESPACHO)
        {
            InitializeComponent();

            _IDN_DESPACHO = IDN_DESPACHO;
        }

        private void frmEditDatosArriboDJAI_Load(object sender, EventArgs e)
        {
            // Un despacho sin datos de arribo empieza con un registro nuevo.
            CARATULA_DJAI_EDICION l = CARATULA_DJAI_EDICIONDA.selectById(_IDN_DESPACHO);
            // With a blank record, the editors show whatever a new CARATULA_DJAI_EDICION holds.
            if (l == null)
            {
                l = new CARATULA_DJAI_EDICION();
                l.DESPACHO = _IDN_DESPACHO;
            }
            txtMedioTransporte.Text = l.MedioTransporteAsignado;
            dtFechaArribo.DateTime = l.FechaArrivoAsignada;
            txtNotas.Text = l.NotasAsignadas;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // A fresh record is built from the editors instead of reusing the one read in Load, so
            // only DESPACHO and the three edited fields reach update.
            CARATULA_DJAI_EDICION l = new CARATULA_DJAI_EDICION();
            l.DESPACHO = _IDN_DESPACHO;
            l.MedioTransporteAsignado = txtMedioTransporte.Text;
            l.FechaArrivoAsignada = dtFechaArribo.DateTime;
            l.NotasAsignadas = txtNotas.Text;

            CARATULA_DJAI_EDICIONDA.update(l);

            // This is assigned only after update returns, so if update throws, the caller still
            // sees null.
            _DATOS_ARRIBO = l;
            this.Close();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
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
            this.cmdCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.cmdAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.txtMedioTransporte = new DevExpress.XtraEditors.TextEdit();
            this.dtFechaArribo = new DevExpress.XtraEditors.DateEdit();
            this.txtNotas = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaArribo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Location = new System.Drawing.Point(297, 118);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(63, 23);
            this.cmdCancelar.TabIndex = 4;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.Location = new System.Drawing.Point(224, 118);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(62, 23);
            this.cmdAceptar.TabIndex = 3;
            this.cmdAceptar.Text = "Aceptar";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // txtMedioTransporte
            // 
            this.txtMedioTransporte.Location = new System.Drawing.Point(124, 12);
            this.txtMedioTransporte.Name = "txtMedioTransporte";
            this.txtMedioTransporte.Size = new System.Drawing.Size(236, 20);
            this.txtMedioTransporte.TabIndex = 0;
            // 
            // dtFechaArribo
            // 
            this.dtFechaArribo.EditValue = null;
            this.dtFechaArribo.Location = new System.Drawing.Point(124, 44);
            this.dtFechaArribo.Name = "dtFechaArribo";
            this.dtFechaArribo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFechaArribo.Size = new System.Drawing.Size(136, 20);
            this.dtFechaArribo.TabIndex = 1;
            // 
            // txtNotas
            // 
            this.txtNotas.Location = new System.Drawing.Point(124, 76);
            this.txtNotas.Name = "txtNotas";
            this.txtNotas.Size = new System.Drawing.Size(236, 20);
            this.txtNotas.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Medio de Transporte";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Fecha de Arribo";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 79);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Notas";
            // 
            // frmEditDatosArriboDJAI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 153);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtNotas);
            this.Controls.Add(this.dtFechaArribo);
            this.Controls.Add(this.txtMedioTransporte);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdAceptar);
            this.Name = "frmEditDatosArriboDJAI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Editar datos de arribo";
            this.Load += new System.EventHandler(this.frmEditDatosArriboDJAI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaArribo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
