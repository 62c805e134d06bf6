/*
 * Loads per-state counts for a date range and paints them as bars. The constructor sets the size,
 * double buffering and redraw on resize. Load fetches the list once, and OnPaint recomputes every
 * bar from the current client size on each paint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Consulta_DJAI
{
    /// <summary>
    /// Grafico de barras: una barra por estado con la cantidad de DJAI oficializadas en el rango.
    /// Se dibuja en OnPaint (el Chart de DataVisualization no esta implementado en Mono).
    /// </summary>
    public class frmGraficoEstados : Form
    {
        private DateTime _FechaDesde;
        private DateTime _FechaHasta;
        private List<GraficoEstadosDJAI> _Datos;

        public frmGraficoEstados(DateTime FechaDesde, DateTime FechaHasta)
        {
            _FechaDesde = FechaDesde;
            _FechaHasta = FechaHasta;
            this.ClientSize = new Size(640, 400);
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DJAI por Estado del " + FechaDesde.ToShortDateString() + " al " + FechaHasta.ToShortDateString();
            this.Load += new EventHandler(this.frmGraficoEstados_Load);
        }

        private void frmGraficoEstados_Load(object sender, EventArgs e)
        {
            // Null: el error ya se mostro.
            _Datos = GraficoEstadosDJADA.cargarDatosGraficos(_FechaDesde, _FechaHasta);
            if (_Datos == null)
            {
                this.Close();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_Datos == null || _Datos.Count == 0)
            {
                e.Graphics.DrawString("Sin datos", this.Font, Brushes.Black, 20, 20);
                return;
            }
            // Starting at 1 keeps the divisor above zero when every count is 0, in which case all
            // bars have height 0.
            int _Maximo = 1;
            foreach (GraficoEstadosDJAI _Item in _Datos)
            {
                _Maximo = Math.Max(_Maximo, _Item.CANTIDAD);
            }
            int _Alto = this.ClientSize.Height - 60;
            // This is integer division. At the initial 640x400 client size with 4 states, _Alto is
            // 340 and each slot is (640-20)/4 = 155 pixels wide, which leaves a bar 145 wide after
            // a 5-pixel margin on each side.
            int _Ancho = (this.ClientSize.Width - 20) / _Datos.Count;
            for (int i = 0; i < _Datos.Count; i++)
            {
                // Multiplying before dividing keeps precision. For example, a count of 20 against
                // a maximum of 50 gives 340*20/50 = 136 pixels, drawn from y = 224 down to the
                // baseline at 360.
                int _AltoBarra = _Alto * _Datos[i].CANTIDAD / _Maximo;
                int x = 10 + i * _Ancho;
                e.Graphics.FillRectangle(Brushes.SteelBlue, x + 5, 20 + _Alto - _AltoBarra, _Ancho - 10, _AltoBarra);
                e.Graphics.DrawString(_Datos[i].CANTIDAD.ToString(), this.Font, Brushes.Black, x + 5, 5 + _Alto - _AltoBarra);
                e.Graphics.DrawString(_Datos[i].ESTADO, this.Font, Brushes.Black, new RectangleF(x, 25 + _Alto, _Ancho, 30));
            }
        }
    }
}
