/*
 * Drives the program's WinForms windows in-process. Tests create Form1 or the detail forms, call
 * their event handlers such as cmdAceptar_Click, and then check grid cells, report previews,
 * exported files and the database. Abrir mimics Program by passing a despacho through the static
 * Procesos.Parametro1LineaComando and clearing it once the form is shown, so later windows do not
 * start on it. Vista finds report previews among Application.OpenForms by title and closes them.
 * All tests share the database loaded once by BaseDatos.Preparar, each on its own despacho; the
 * chart test inserts 40000 rows and removes them in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Consulta_DJAI.Tests
{
    /// <summary>
    /// Los trabajos con pantalla, manejando las ventanas del programa como las abre.
    /// </summary>
    public class PantallasTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so this runs before each test, while the script
        /// itself loads only once.
        /// </summary>
        public PantallasTests()
        {
            BaseDatos.Preparar();
        }

        /// <summary>
        /// Abre la ventana principal como Program con un despacho por linea de comando.
        /// </summary>
        private static Form1 Abrir(string despacho)
        {
            // The static field must be set before the constructor and Show, because the form reads
            // the despacho while it opens.
            Procesos.Parametro1LineaComando = despacho;
            Form1 frm = new Form1();
            frm.Show();
            // Processes the queued window messages from Show before the form is handed to the
            // test.
            Application.DoEvents();
            // Cleared so that a later Form1, whether from another test or from Main, does not open
            // on this despacho.
            Procesos.Parametro1LineaComando = null;
            return frm;
        }

        /// <summary>
        /// Returns the formatted display text of the focused row, so dates come back as dd/MM/yyyy
        /// strings rather than DateTime values.
        /// </summary>
        private static string Celda(Form frm, string campo)
        {
            GridView view = Ui.Campo<GridView>(frm, "gridView1");
            return view.GetRowCellDisplayText(view.FocusedRowHandle, view.Columns[campo]);
        }

        /// <summary>
        /// Cierra la vista previa del reporte con ese titulo y devuelve su cantidad de registros.
        /// </summary>
        private static string Vista(string titulo)
        {
            // Last picks the most recently listed window with that title if several are open; it
            // throws if none is open, which fails the test.
            Form f = Application.OpenForms.Cast<Form>().Last(x => x.Text == titulo);
            // The label text has the form "Cantidad de Registros: N", and tests compare that whole
            // string.
            string registros = f.Controls["lblRows"].Text;
            f.Close();
            return registros;
        }

        // Program.Main con un despacho abre Form1 buscandolo; una segunda instancia solo avisa.
        [Fact]
        public void Main_ConDespacho_AbreForm1Buscandolo_YNoDejaOtraInstancia()
        {
            // Main is looked up as a non-public static method and run through reflection with a
            // string array, as the runtime would pass command-line arguments.
            MethodInfo main = typeof(Form1).Assembly.GetType("Consulta_DJAI.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            string despacho = null, estado = null;
            Ui.Responder(() => main.Invoke(null, new object[] { new[] { "TST01" } }), f =>
            {
                despacho = Celda(f, "Despacho");
                estado = Celda(f, "Estado");
                f.Close();
            });
            // Cleared so no despacho from the Main run stays in the static field for later tests.
            Procesos.Parametro1LineaComando = null;
            Assert.Equal("TST01", despacho);
            Assert.Equal("OBSERVADA", estado);

            bool creado;
            // The test holds the named mutex "Consulta_DJAI" itself before calling Main with no
            // arguments. The expected result is exactly one message, captioned "¡Atención!".
            using (new Mutex(true, "Consulta_DJAI", out creado))
            {
                Assert.Equal(new[] { "¡Atención!" }, Ui.CerrarMensajes(() => main.Invoke(null, new object[] { new string[0] })));
            }
        }

        [Fact]
        public void DetalleDJAI_Items_Exportar_Consumos_Cancelaciones_YVistaBasica()
        {
            // The detail form receives the despacho directly. Its three rows match the three items
            // that Detalle_CalculaDescargadaYDisponible reads for TST01.
            using (frmDetalleDJAI frm = new frmDetalleDJAI("TST01"))
            {
                frm.Show();
                GridView view = Ui.Campo<GridView>(frm, "gridView1");
                Assert.Equal(3, view.RowCount);

                // Cada item y subitem abre solo sus cancelaciones.
                Func<int, string> cancelaciones = fila =>
                {
                    // Focusing a row and then pressing Enter on the grid is expected to open that
                    // row's cancellations, which are joined with commas for the assertion.
                    view.FocusedRowHandle = fila;
                    string documentos = null;
                    Ui.Responder(() => Ui.Invocar(frm, "gridControl1_KeyPress", null, new KeyPressEventArgs('\r')), f =>
                    {
                        GridView v = Ui.Campo<GridView>(f, "gridView1");
                        documentos = string.Join(",", Enumerable.Range(0, v.RowCount).Select(i => v.GetRowCellDisplayText(i, v.Columns["DOCUMENTO_CANCELACION"])));
                        f.Close();
                    });
                    return documentos;
                };
                // Row 0 has two cancellations and row 1 has one; row 2, with nothing descargado,
                // is not checked.
                Assert.Equal("C-001,C-003", cancelaciones(0));
                Assert.Equal("C-002", cancelaciones(1));

                // The export preview is titled "Detalle de Consumos" and lists 4 records.
                Ui.Invocar(frm, "cmdExportarInfo_Click", null, EventArgs.Empty);
                Assert.Equal("Cantidad de Registros: 4", Vista("Detalle de Consumos"));

                // Export files go to the user's Personal (Documents) folder. Earlier runs may have
                // left files with the same prefix, so the newest by write time is taken.
                string carpeta = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                Ui.Invocar(frm, "cmdExportar_Click", null, EventArgs.Empty);
                string xls = Directory.GetFiles(carpeta, "Exp_TST01_*.XLS").OrderBy(File.GetLastWriteTime).Last();
                using (FileStream fs = File.OpenRead(xls))
                {
                    // NPOI's HSSF reader opens the legacy .xls format; the first cell of the
                    // fourth row of the first sheet must hold the despacho.
                    HSSFWorkbook libro = new HSSFWorkbook(fs);
                    Assert.Equal("TST01", libro.GetSheetAt(0).GetRow(3).GetCell(0).StringCellValue);
                }
                // Deleted so repeated runs do not pile up files in the user's folder.
                File.Delete(xls);

                // The basic view shows CUIT_IMPO_EXPO and drops the NRO_ITEM column, keeps 3 rows,
                // and its export preview still lists 4 records.
                Ui.Invocar(frm, "cmdInformacionBasica_Click", null, EventArgs.Empty);
                Assert.Equal("30111111118", view.GetRowCellDisplayText(0, view.Columns["CUIT_IMPO_EXPO"]));
                Assert.Null(view.Columns["NRO_ITEM"]);
                Assert.Equal(3, view.RowCount);
                Ui.Invocar(frm, "cmdExportarInfo_Click", null, EventArgs.Empty);
                Assert.Equal("Cantidad de Registros: 4", Vista("Detalle de Consumos"));
            }
        }

        // Un estado que no se puede asignar (OFICIALIZADA) abre sin eleccion y la fila lo conserva.
        [Fact]
        public void Estado_CambiaLaFilaYAgregaElMovimiento()
        {
            // TST07 opens in OBSERVADA. Choosing SALIDA and accepting must update the grid row and
            // the caratula, and must leave exactly one movement with estado id 3.
            using (Form1 frm = Abrir("TST07"))
            {
                Ui.Responder(() => Ui.Invocar(frm, "cmdEstado_Click", null, EventArgs.Empty), f =>
                {
                    ComboBoxEdit cbo = Ui.Campo<ComboBoxEdit>(f, "cboEstado");
                    Assert.Equal("OBSERVADA", cbo.Text);
                    cbo.SelectedItem = cbo.Properties.Items.Cast<ESTADOS_DJAI>().Single(x => x.Estado_DJAI == "SALIDA");
                    Ui.Invocar(f, "cmdAceptar_Click", null, EventArgs.Empty);
                });
                Assert.Equal("SALIDA", Celda(frm, "Estado"));
            }
            Assert.Equal("SALIDA", Caratula_DJAIDA.SelectBy(new Caratula_DJAIParam { Despacho = "TST07" }).Single().Estado);
            Assert.Equal(3m, Movimientos_Estados_DespachosDA.selectBy("TST07").Single().Id_Estado);

            using (Form1 frm = Abrir("TST03"))
            {
                // Only the edit form gets its Aceptar handler; any other window, such as an error
                // message, is closed so the test does not block.
                Ui.Responder(() => Ui.Invocar(frm, "cmdEstado_Click", null, EventArgs.Empty), f =>
                {
                    // Aceptar muestra los errores de sus escrituras; Responder los cierra.
                    if (f is frmEditDJAI) Ui.Invocar(f, "cmdAceptar_Click", null, EventArgs.Empty);
                    else f.Close();
                });
                Assert.Equal("OFICIALIZADA", Celda(frm, "Estado"));
            }
        }

        // Abre en el vencimiento y, si hay, en la prorroga; F11 guarda; una fecha anterior a 2001 sube al 01/01/2001.
        [Fact]
        public void Vencimiento_F11_GuardaLaFechaMinima()
        {
            using (Form1 frm = Abrir("TST08"))
            {
                // Holds the date the dialog showed when it opened.
                DateTime abierta = DateTime.MinValue;
                Ui.Responder(() => Ui.Invocar(frm, "cmdVencimiento_Click", null, EventArgs.Empty), f =>
                {
                    DateEdit dt = Ui.Campo<DateEdit>(f, "dtFechaVto");
                    abierta = dt.DateTime;
                    // This date lies before the floor, and F11 on the form's KeyDown handler saves
                    // it.
                    dt.DateTime = new DateTime(1999, 5, 5);
                    Ui.Invocar(f, "frmEditFechaProrrogaDJAI_KeyDown", f, new KeyEventArgs(Keys.F11));
                });
                // First open: with no prorroga, the dialog shows the vencimiento, today + 5 days.
                // After saving the 1999 date, the row shows the floor date 01/01/2001 instead.
                Assert.Equal(DateTime.Today.AddDays(5), abierta);
                Assert.Equal("01/01/2001", Celda(frm, "Prorroga"));

                Ui.Responder(() => Ui.Invocar(frm, "cmdVencimiento_Click", null, EventArgs.Empty), f =>
                {
                    abierta = Ui.Campo<DateEdit>(f, "dtFechaVto").DateTime;
                    Ui.Invocar(f, "cmdCancelar_Click", null, EventArgs.Empty);
                });
                // Second open: a prorroga now exists, so the dialog starts on the saved floor
                // date; Cancelar leaves it unchanged.
                Assert.Equal(new DateTime(2001, 1, 1), abierta);
            }
            Assert.Equal("01/01/2001", Caratula_DJAIDA.SelectBy(new Caratula_DJAIParam { Despacho = "TST08" }).Single().Prorroga);
        }

        [Fact]
        public void Movimientos_NombraCadaEstado()
        {
            using (frmDetalleMovimientos frm = new frmDetalleMovimientos("TST01"))
            {
                frm.Show();
                GridView view = Ui.Campo<GridView>(frm, "gridView1");
                // The Id_Estado column shows estado names, not numbers, for TST01's two grouped
                // movements.
                Assert.Equal(new[] { "OBSERVADA", "OFICIALIZADA" },
                    Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellDisplayText(i, view.Columns["Id_Estado"])).OrderBy(s => s));
            }
        }

        [Fact]
        public void Observaciones_SeGuardanYSeVenEnLaFila()
        {
            using (Form1 frm = Abrir("TST09"))
            {
                Ui.Responder(() => Ui.Invocar(frm, "cmdObservaciones_Click", null, EventArgs.Empty), f =>
                {
                    TextEdit txt = Ui.Campo<TextEdit>(f, "txtObservaciones");
                    // The dialog opens with TST09's stored observaciones.
                    Assert.Equal("vieja", txt.Text);
                    txt.Text = "nueva";
                    Ui.Invocar(f, "cmdAceptar_Click", null, EventArgs.Empty);
                });
                Assert.Equal("nueva", Celda(frm, "Observaciones"));
            }
            Assert.Equal("nueva", Caratula_DJAIDA.SelectBy(new Caratula_DJAIParam { Despacho = "TST09" }).Single().Observaciones);
        }

        [Fact]
        public void DatosDeArribo_SeGuardanYSeVenEnLaFila()
        {
            using (Form1 frm = Abrir("TST10"))
            {
                Ui.Responder(() => Ui.Invocar(frm, "cmdDatosArribo_Click", null, EventArgs.Empty), f =>
                {
                    // Only the transport and arrival date are filled in; the new row for TST10 is
                    // read back below.
                    Ui.Campo<TextEdit>(f, "txtMedioTransporte").Text = "CAMION";
                    Ui.Campo<DateEdit>(f, "dtFechaArribo").DateTime = new DateTime(2027, 2, 1);
                    Ui.Invocar(f, "cmdAceptar_Click", null, EventArgs.Empty);
                });
                Assert.Equal("CAMION", Celda(frm, "MedioTransporteAsignado"));
            }
            CARATULA_DJAI_EDICION d = CARATULA_DJAI_EDICIONDA.selectById("TST10");
            Assert.Equal("CAMION", d.MedioTransporteAsignado);
            Assert.Equal(new DateTime(2027, 2, 1), d.FechaArrivoAsignada);
        }

        /// <summary>
        /// Opens Form1 without a despacho and sets the date range to cover all of 2019, which the
        /// chart and report tests then query.
        /// </summary>
        private static Form1 AbrirConFechas()
        {
            Form1 frm = Abrir(null);
            Ui.Campo<DateEdit>(frm, "dtDesde").DateTime = new DateTime(2019, 1, 1);
            Ui.Campo<DateEdit>(frm, "dtHasta").DateTime = new DateTime(2019, 12, 31);
            return frm;
        }

        [Fact]
        public void Grafico_UnaBarraPorEstado()
        {
            using (Form1 frm = AbrirConFechas())
            {
                System.Collections.Generic.List<GraficoEstadosDJAI> barras = null;
                Ui.Responder(() => Ui.Invocar(frm, "cmdGrafico_Click", null, EventArgs.Empty), f =>
                {
                    // The chart form's _Datos list is read directly, giving one entry per estado
                    // with its count.
                    barras = Ui.Campo<System.Collections.Generic.List<GraficoEstadosDJAI>>(f, "_Datos");
                    f.Close();
                });
                Assert.Equal(new[] { "OBSERVADA:1", "SALIDA:1" }, barras.Select(g => g.ESTADO + ":" + g.CANTIDAD).OrderBy(s => s));
            }

            // Una cantidad que no entra en 16 bits.
            BaseDatos.Escalar("INSERT INTO caratula_djai (despacho, fecha_oficializacion, fecha_vencimiento, id_estado, cuit_impo_expo, nombre_impo_expo) " +
                              "SELECT 'TSTG' || n, '2017-06-01', '2017-12-01', 3, '1', 'G' FROM generate_series(1, 40000) n");
            try
            {
                System.Collections.Generic.List<GraficoEstadosDJAI> barras = null;
                // 40000 is above 32767, the largest 16-bit signed value. The chart load must show
                // no message and return one bar with the full count, so a 2017 range must contain
                // only these rows' estado.
                Assert.Empty(Ui.CerrarMensajes(() => barras = GraficoEstadosDJADA.cargarDatosGraficos(new DateTime(2017, 1, 1), new DateTime(2017, 12, 31))));
                Assert.Equal(40000, barras.Single().CANTIDAD);
            }
            finally { BaseDatos.Escalar("DELETE FROM caratula_djai WHERE despacho LIKE 'TSTG%'"); }
        }

        [Fact]
        public void Incompletas_MuestraElReporte()
        {
            using (Form1 frm = AbrirConFechas())
            {
                Ui.Invocar(frm, "cmdIncompletas_Click", null, EventArgs.Empty);
                // For the 2019 range the incomplete-DJAI preview lists 1 record.
                Assert.Equal("Cantidad de Registros: 1", Vista("DJAI Incompletas"));
            }
        }

        // Cada reporte habilita los filtros que pide.
        [Fact]
        public void Reportes_HabilitaLosFiltrosYMuestraElReporte()
        {
            string filas = null;
            // Starts true so that if the callback never runs, Assert.False below fails instead of
            // passing silently.
            bool estadoSinFiltro = true;
            using (Form1 frm = Abrir(null))
            {
                Ui.Responder(() => Ui.Invocar(frm, "cmdReportes_Click", null, EventArgs.Empty), f =>
                {
                    ListBox lst = Ui.Campo<ListBox>(f, "lstReportes");
                    ComboBoxEdit cbo = Ui.Campo<ComboBoxEdit>(f, "cboEstado");
                    // Selecting "Movimientos por Fecha" is expected to disable the estado combo;
                    // selecting "Movimientos de Estados" makes it usable again for the OBSERVADA
                    // filter.
                    lst.SelectedItem = lst.Items.Cast<Reportes_DJAI>().Single(r => r.Reporte == "Movimientos por Fecha");
                    estadoSinFiltro = cbo.Enabled;
                    lst.SelectedItem = lst.Items.Cast<Reportes_DJAI>().Single(r => r.Reporte == "Movimientos de Estados");
                    cbo.SelectedItem = cbo.Properties.Items.Cast<ESTADOS_DJAI>().Single(x => x.Estado_DJAI == "OBSERVADA");
                    Ui.Campo<DateEdit>(f, "dtDesde").DateTime = new DateTime(2019, 1, 1);
                    Ui.Campo<DateEdit>(f, "dtHasta").DateTime = new DateTime(2019, 12, 31);
                    Ui.Invocar(f, "cmdVer_Click", null, EventArgs.Empty);
                    // The preview is read and closed inside the callback, while the reports form
                    // is still open; OBSERVADA in 2019 is expected to give 2 records.
                    filas = Vista("Movimientos de Estados");
                    f.Close();
                });
            }
            Assert.False(estadoSinFiltro);
            Assert.Equal("Cantidad de Registros: 2", filas);
        }
    }
}
