/*
 * Edits the observation text of one dispatch. The constructor seeds the memo with the current
 * text. Aceptar saves it through Caratula_DJAIDA.updateObservaciones and then publishes it in
 * _NUEVAS_OBSERVACIONES, while Cancelar closes without saving.
 */
using System;
using System.Windows.Forms;

namespace Consulta_DJAI
{
    /// <summary>
    /// Dialogo que edita las observaciones de un despacho. El llamador lee _NUEVAS_OBSERVACIONES
    /// al cerrarse; queda null si el usuario cancela.
    /// </summary>
    public class frmEditObservacionesDJAI : Form
    {
        private string _IDN_DESPACHO;
        public string _NUEVAS_OBSERVACIONES;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton cmdCancelar;
        private DevExpress.XtraEditors.SimpleButton cmdAceptar;
        private DevExpress.XtraEditors.MemoEdit txtObservaciones;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        public frmEditObservacionesDJAI(string IDN_DESPACHO, string OBSERVACIONES)
        {
            InitializeComponent();

            _IDN_DESPACHO = IDN_DESPACHO;
            // This must come after InitializeComponent, which creates txtObservaciones.
            txtObservaciones.Text = OBSERVACIONES;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            Caratula_DJAIParam l = new Caratula_DJAIParam();
            l.Despacho = _IDN_DESPACHO;
            l.Observaciones = txtObservaciones.Text;

            Caratula_DJAIDA.updateObservaciones(l);

            // This is reached only when updateObservaciones returns, so an exception leaves the
            // field null for the caller. The control box is hidden, so the two buttons are the
            // only way to close the dialog.
            _NUEVAS_OBSERVACIONES = txtObservaciones.Text;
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
            this.txtObservaciones = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Location = new System.Drawing.Point(297, 112);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(63, 23);
            this.cmdCancelar.TabIndex = 2;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.Location = new System.Drawing.Point(224, 112);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(62, 23);
            this.cmdAceptar.TabIndex = 1;
            this.cmdAceptar.Text = "Aceptar";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Location = new System.Drawing.Point(12, 28);
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Size = new System.Drawing.Size(348, 72);
            this.txtObservaciones.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Observaciones";
            // 
            // frmEditObservacionesDJAI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 147);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtObservaciones);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdAceptar);
            this.Name = "frmEditObservacionesDJAI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Editar observaciones";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
