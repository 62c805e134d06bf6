/*
 * Main search window. On load it fills the state combo, and it searches at once when a despacho
 * arrives on the command line. The search turns the filter inputs into a Caratula_DJAIParam and
 * binds the returned list to the grid. Each row action gets the focused Caratula_DJAI, opens a
 * modal dialog keyed by its Despacho, and copies whatever the dialog returns back into that same
 * bound object. RefreshData then redraws the grid without a new search. The chart and
 * incomplete-records buttons use the date filters as their range, with defaults when a date is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Consulta_DJAI
{
    /// <summary>
    /// Ventana principal: filtros de la busqueda de DJAI, la grilla de resultados y las acciones
    /// sobre la fila seleccionada.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // La primera opcion no filtra por estado.
            this.cboEstado.Properties.Items.Add("(Todos)");
            List<ESTADOS_DJAI> l_Estados = Estados_DJAIDA.selectAll(true);
            if (l_Estados != null)
            {
                foreach (ESTADOS_DJAI _Estado in l_Estados)
                {
                    this.cboEstado.Properties.Items.Add(_Estado);
                }
            }
            this.cboEstado.SelectedIndex = 0;

            // Un despacho recibido por linea de comando se busca al abrir.
            if (!string.IsNullOrEmpty(Procesos.Parametro1LineaComando))
            {
                this.txtDespacho.Text = Procesos.Parametro1LineaComando;
                // The despacho text must be set first, because the search reads every filter from
                // the inputs.
                this.cmdBuscar_Click(sender, e);
            }
        }

        /// <summary>
        /// Texto de un filtro, null cuando esta vacio (no filtra).
        /// </summary>
        private static string Filtro(TextEdit txt)
        {
            // Trims both for the blank test and for the result, so " 123 " gives "123".
            return txt.Text.Trim() == "" ? null : txt.Text.Trim();
        }

        private void cmdBuscar_Click(object sender, EventArgs e)
        {
            Caratula_DJAIParam l_Param = new Caratula_DJAIParam();
            if (this.cboEstado.SelectedItem is ESTADOS_DJAI)
            {
                l_Param.Id_estado_djai = ((ESTADOS_DJAI)this.cboEstado.SelectedItem).Generadorid;
            }
            if (this.dtDesde.EditValue != null) l_Param.Fecha_desde = this.dtDesde.DateTime;
            if (this.dtHasta.EditValue != null) l_Param.Fecha_hasta = this.dtHasta.DateTime;
            int _Dias;
            // Parse failures leave the filter null instead of raising an error.
            if (int.TryParse(this.txtDiasRestantes.Text, out _Dias)) l_Param.Dias_restantes = _Dias;
            l_Param.Cuit_impo_expo = Filtro(this.txtCuit);
            l_Param.Nombre_impo_expo = Filtro(this.txtNombre);
            l_Param.Articulo = Filtro(this.txtArticulo);
            l_Param.Cod_aduana = Filtro(this.txtAduana);
            l_Param.Despacho = Filtro(this.txtDespacho);
            l_Param.Posicion_arancelaria = Filtro(this.txtPosicion);
            l_Param.Pais_procedencia = Filtro(this.txtPais);

            // Null: el error ya se mostro.
            List<Caratula_DJAI> l_Lista = Caratula_DJAIDA.SelectBy(l_Param);
            if (l_Lista == null)
            {
                return;
            }
            // The list's own objects become the grid rows, so the edits the actions make later
            // change these objects in place.
            this.gridControl1.DataSource = l_Lista;
            this.statuslabel1.Text = "Cantidad de Registros: " + l_Lista.Count.ToString();
            this.gridControl1.Focus();
        }

        private Caratula_DJAI Seleccionada()
        {
            // Returns null when no row is focused, as with an empty grid, and each action then
            // returns without doing anything.
            return this.gridView1.GetFocusedRow() as Caratula_DJAI;
        }

        private void cmdDetalle_Click(object sender, EventArgs e)
        {
            Caratula_DJAI l_Caratula = Seleccionada();
            if (l_Caratula == null) return;
            // frmDetalleDJAI se cierra en su constructor si no pudo cargar los items.
            frmDetalleDJAI frm = new frmDetalleDJAI(l_Caratula.Despacho);
            if (!frm.IsDisposed) frm.ShowDialog(this);
        }

        private void cmdEstado_Click(object sender, EventArgs e)
        {
            Caratula_DJAI l_Caratula = Seleccionada();
            if (l_Caratula == null) return;
            frmEditDJAI frm = new frmEditDJAI(l_Caratula.Despacho, l_Caratula.Estado);
            frm.ShowDialog(this);
            // Vacio: no se eligio estado y la fila conserva el suyo.
            if (!string.IsNullOrEmpty(frm._NuevoEstado))
            {
                // Only the row in memory changes; the grid picks it up through RefreshData.
                l_Caratula.Estado = frm._NuevoEstado;
                this.gridView1.RefreshData();
            }
        }

        private void cmdVencimiento_Click(object sender, EventArgs e)
        {
            Caratula_DJAI l_Caratula = Seleccionada();
            if (l_Caratula == null) return;
            // Abre en la prorroga vigente (dd/MM/yyyy, como la devuelve la busqueda); sin ella, en el vencimiento.
            DateTime _Fecha;
            // Parses only the exact day/month/year pattern with invariant digits; an empty or
            // differently formatted Prorroga falls through to the next step.
            if (!DateTime.TryParseExact(l_Caratula.Prorroga, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out _Fecha))
            {
                // Fecha_vencimiento is nullable. With neither date present, the dialog opens on
                // today.
                _Fecha = l_Caratula.Fecha_vencimiento ?? DateTime.Today;
            }
            frmEditFechaProrrogaDJAI frm = new frmEditFechaProrrogaDJAI(l_Caratula.Despacho, _Fecha);
            frm.ShowDialog(this);
            // Sin cambio (Cancelar) queda en su valor por defecto.
            if (frm._NUEVA_FECHAPRORROGA != DateTime.MinValue)
            {
                // Stored back in the same day/month/year text, so the next click parses it again.
                l_Caratula.Prorroga = frm._NUEVA_FECHAPRORROGA.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                this.gridView1.RefreshData();
            }
        }

        private void cmdMovimientos_Click(object sender, EventArgs e)
        {
            Caratula_DJAI l_Caratula = Seleccionada();
            if (l_Caratula == null) return;
            frmDetalleMovimientos frm = new frmDetalleMovimientos(l_Caratula.Despacho);
            frm.ShowDialog(this);
        }

        private void cmdObservaciones_Click(object sender, EventArgs e)
        {
            Caratula_DJAI l_Caratula = Seleccionada();
            if (l_Caratula == null) return;
            frmEditObservacionesDJAI frm = new frmEditObservacionesDJAI(l_Caratula.Despacho, l_Caratula.Observaciones);
            frm.ShowDialog(this);
            // Only null means no change. An empty string is copied and clears the row's
            // observations.
            if (frm._NUEVAS_OBSERVACIONES != null)
            {
                l_Caratula.Observaciones = frm._NUEVAS_OBSERVACIONES;
                this.gridView1.RefreshData();
            }
        }

        private void cmdDatosArribo_Click(object sender, EventArgs e)
        {
            Caratula_DJAI l_Caratula = Seleccionada();
            if (l_Caratula == null) return;
            frmEditDatosArriboDJAI frm = new frmEditDatosArriboDJAI(l_Caratula.Despacho);
            frm.ShowDialog(this);
            // The three arrival fields are copied together from one returned object, so they stay
            // consistent.
            if (frm._DATOS_ARRIBO != null)
            {
                l_Caratula.MedioTransporteAsignado = frm._DATOS_ARRIBO.MedioTransporteAsignado;
                l_Caratula.FechaArrivoAsignada = frm._DATOS_ARRIBO.FechaArrivoAsignada;
                l_Caratula.NotasAsignadas = frm._DATOS_ARRIBO.NotasAsignadas;
                this.gridView1.RefreshData();
            }
        }

        /// <summary>
        /// Rango de los filtros de fecha; sin fecha, desde el 01/01/2001 y hasta hoy.
        /// </summary>
        private DateTime FechaDesde()
        {
            // Both day and month in the fixed string are 01, so it parses the same under either
            // day/month order.
            return this.dtDesde.EditValue != null ? this.dtDesde.DateTime : Convert.ToDateTime("01/01/2001");
        }

        private DateTime FechaHasta()
        {
            // Today has a midnight time.
            return this.dtHasta.EditValue != null ? this.dtHasta.DateTime : DateTime.Today;
        }

        private void cmdGrafico_Click(object sender, EventArgs e)
        {
            // The range comes from the current date inputs, not from the last search that was run.
            frmGraficoEstados frm = new frmGraficoEstados(FechaDesde(), FechaHasta());
            frm.ShowDialog(this);
        }

        private void cmdIncompletas_Click(object sender, EventArgs e)
        {
            // A null table is treated as a failed query. Otherwise the table is shown as a report.
            System.Data.DataTable dt = BO.Reportes.getDatosDJAIIncompletos(FechaDesde(), FechaHasta());
            if (dt == null)
            {
                MessageBox.Show("Error");
                return;
            }
            frmReportes.MostrarReporte("DJAI Incompletas", dt);
        }

        private void cmdReportes_Click(object sender, EventArgs e)
        {
            frmReportes frm = new frmReportes();
            frm.ShowDialog(this);
        }

        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            this.cmdDetalle_Click(sender, e);
        }

        private void gridControl1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // '\r' is the Enter key, so Enter and a double-click both open the detail of the
                // focused row.
                this.cmdDetalle_Click(sender, e);
            }
        }
    }
}
