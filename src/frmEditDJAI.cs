/*
 * Dialog that changes the status of one DESPACHO. On load it fills the combo with the statuses
 * from Estados_DJAIDA.selectAll and preselects the one matching the status passed in. Accept, or
 * Enter in the combo, writes the chosen status and inserts a status-movement record with the same
 * id. It keeps the combo text in _NuevoEstado and then closes. Cancel only closes, so _NuevoEstado
 * stays null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Consulta_DJAI
{
    public partial class frmEditDJAI : Form
    {
        private string _IDN_DESPACHO;
        private string _ESTADO;
        /// <summary>
        /// Set only on Accept. It holds the combo's display text, not the status id.
        /// </summary>
        public string _NuevoEstado;
        public frmEditDJAI(string IDN_DESPACHO, string ESTADO)
        {
            InitializeComponent();

            _IDN_DESPACHO = IDN_DESPACHO;
            _ESTADO = ESTADO;
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // Actualiza el estado
            Caratula_DJAIParam l_Param = new Caratula_DJAIParam();

            l_Param.Despacho = _IDN_DESPACHO;
            // With no selection the id is not assigned. The update and the movement record both
            // use whatever value the parameter object holds.
            if (this.cboEstado.SelectedItem != null)
            {
                l_Param.Id_estado_djai = ((ESTADOS_DJAI)this.cboEstado.SelectedItem).Generadorid;
            }

            Caratula_DJAIDA.updateEstado(l_Param);

            // Read after the update call. The update method's result is not checked before the
            // text is stored.
            _NuevoEstado = this.cboEstado.Text;

            // Actualiza movimiento de estado
            Movimientos_Estados_Despachos _Item = new Movimientos_Estados_Despachos();
            _Item.Creadopor = 1;
            _Item.Creadoel = DateTime.Now;
            _Item.Modificadopor = 1;
            _Item.Modificadoel = DateTime.Now;
            _Item.IDN_DESPACHO = this._IDN_DESPACHO;
            _Item.Id_Estado = l_Param.Id_estado_djai;
            _Item.Descripcion = "";

            Caratula_DJAIDA.insetMovimientos_Estados_Despachos(_Item);

            this.Close();
        }

        private void frmEditDJAI_Load(object sender, EventArgs e)
        {
            int _PosicionItem = 0;

            List<ESTADOS_DJAI> l_Estados = Estados_DJAIDA.selectAll(false);

            if (l_Estados == null)
            {
                MessageBox.Show("Error");
                this.Close();
                return;
            }

            foreach (ESTADOS_DJAI _Estado in l_Estados)
            {
                this.cboEstado.Properties.Items.Add(_Estado);

                if (_Estado.Estado_DJAI == this._ESTADO)
                {
                    // Count right after the Add is the item's 1-based position. With statuses A,
                    // B, C and current status B, this gives 2, so index 1 is selected. If several
                    // statuses match, the last one wins.
                    _PosicionItem = this.cboEstado.Properties.Items.Count;
                }
            }

            // If no status matched, _PosicionItem is still 0, so the index becomes -1, the
            // no-selection index.
            this.cboEstado.SelectedIndex = _PosicionItem - 1;

        }

        /// <summary>
        /// Enter in the combo runs the same handler as the Accept button, including closing the
        /// form.
        /// </summary>
        private void cboEstado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cmdAceptar_Click(sender, e);
            }
        }
    }
}
