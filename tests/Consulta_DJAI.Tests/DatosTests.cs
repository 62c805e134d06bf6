/*
 * Exercises the program's data-access classes directly against the database that
 * BaseDatos.Preparar fills from datos.sql. Each test builds a parameter object or entity, calls a
 * static DA method and checks the rows, computed fields or return codes that come back. The script
 * runs only once per test process, and the assembly attribute makes tests run one at a time. Data
 * written by one test therefore stays for the others, so each test works on its own despachos. The
 * report test deletes the row it inserts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Consulta_DJAI.DA;
using Consulta_DJAI.Reportes;
using Xunit;

namespace Consulta_DJAI.Tests
{
    /// <summary>
    /// Los trabajos de datos por las clases DA del programa contra el sustituto de SQL Server.
    /// </summary>
    public class DatosTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this runs before each one; only the
        /// first call actually loads the script.
        /// </summary>
        public DatosTests()
        {
            BaseDatos.Preparar();
        }

        /// <summary>
        /// Keeps only TST01 and TST02 so the filter checks ignore rows that datos.sql or other
        /// tests add. The order is whatever SelectBy returns, which is why the unfiltered case
        /// sorts before comparing.
        /// </summary>
        private static List<string> Buscar(Caratula_DJAIParam p)
        {
            return Caratula_DJAIDA.SelectBy(p).Select(c => c.Despacho).Where(d => d == "TST01" || d == "TST02").ToList();
        }

        [Fact]
        public void SelectBy_DevuelveLaCaratulaConSusValoresCalculados()
        {
            // Single() fails the test unless exactly one caratula comes back for TST01.
            Caratula_DJAI c = Caratula_DJAIDA.SelectBy(new Caratula_DJAIParam { Despacho = "TST01" }).Single();
            Assert.Equal(new DateTime(2019, 3, 10), c.Fecha_oficializacion);
            Assert.Equal(30, c.Dias_restantes);
            Assert.Equal("OBSERVADA", c.Estado);
            Assert.Equal("ACME IMPORTADORA SA", c.Nombre_impo_expo);
            Assert.Equal(1500d, c.Fob);
            Assert.Equal("obs inicial", c.Observaciones);
            // Disponible is returned as text with two decimals, so it is compared as a string
            // rather than a number.
            Assert.Equal("34.38", c.Disponible);
            // This is the same date Movimientos_AgrupadosPorEstado expects for TST01's latest
            // movement in estado 2.
            Assert.Equal(new DateTime(2019, 4, 15), c.FechaMovEstado);
        }

        [Fact]
        public void SelectBy_CadaFiltroFiltra()
        {
            // An empty parameter applies no filter, so both despachos appear; sorting removes any
            // dependence on the query's order.
            Assert.Equal(new[] { "TST01", "TST02" }, Buscar(new Caratula_DJAIParam()).OrderBy(d => d));
            Assert.Equal(new[] { "TST02" }, Buscar(new Caratula_DJAIParam { Id_estado_djai = 3 }));
            // A lower bound alone drops TST01, whose oficializacion date asserted above falls
            // before it.
            Assert.Equal(new[] { "TST02" }, Buscar(new Caratula_DJAIParam { Fecha_desde = new DateTime(2019, 3, 15) }));
            // The upper bound equals TST01's oficializacion date and still returns it, so a date
            // at midnight on the bound is included.
            Assert.Equal(new[] { "TST01" }, Buscar(new Caratula_DJAIParam { Fecha_desde = new DateTime(2019, 1, 1), Fecha_hasta = new DateTime(2019, 3, 10) }));
            Assert.Equal(new[] { "TST01" }, Buscar(new Caratula_DJAIParam { Dias_restantes = 30 }));
            Assert.Equal(new[] { "TST02" }, Buscar(new Caratula_DJAIParam { Cuit_impo_expo = "30222222229" }));
            // Lowercase "acme" matches "ACME IMPORTADORA SA", so the name filter ignores case and
            // matches part of the name.
            Assert.Equal(new[] { "TST01" }, Buscar(new Caratula_DJAIParam { Nombre_impo_expo = "acme" }));
            Assert.Equal(new[] { "TST01" }, Buscar(new Caratula_DJAIParam { Articulo = "lenovo" }));
            Assert.Equal(new[] { "TST02" }, Buscar(new Caratula_DJAIParam { Cod_aduana = "073" }));
            Assert.Equal(new[] { "TST01" }, Buscar(new Caratula_DJAIParam { Posicion_arancelaria = "8471" }));
            Assert.Equal(new[] { "TST02" }, Buscar(new Caratula_DJAIParam { Pais_procedencia = "BRASIL" }));
            // Filters combine: TST01 exists but has a different estado, so the result is empty.
            Assert.Empty(Buscar(new Caratula_DJAIParam { Despacho = "TST01", Id_estado_djai = 3 }));
        }

        // Cantidad descargada (suma de cancelaciones) y disponible por item y subitem.
        [Fact]
        public void Detalle_CalculaDescargadaYDisponible()
        {
            // One entry per item and subitem of TST01.
            List<Detalle_DJAI> l = Detalle_DJAIDA.selectAll("TST01");
            Assert.Equal(3, l.Count);
            // The expected values fit DISPONIBLE = CANTIDAD_DISPONIBLE / (DESCARGADA_ +
            // CANTIDAD_DISPONIBLE) × 100 with two decimals: 5/(5+5) gives 50.00, 0/(100+0) gives
            // 0.00 and 50/(0+50) gives 100.00.
            Assert.Equal(new[] { 5m, 100m, 0m }, l.Select(d => d.DESCARGADA_));
            Assert.Equal(new[] { 5m, 0m, 50m }, l.Select(d => d.CANTIDAD_DISPONIBLE));
            Assert.Equal(new[] { "50.00", "0.00", "100.00" }, l.Select(d => d.DISPONIBLE));
            // Item and subitem numbers come back as strings; the third entry is item 2, subitem 2.
            Assert.Equal("2", l[2].NRO_ITEM);
            Assert.Equal("2", l[2].NRO_SUBITEM);
        }

        [Fact]
        public void Update_SinFilaQueCoincida_DevuelveCero()
        {
            // With no matching row the result is 0 affected rows, not the -1 returned in the
            // failure case below.
            Assert.Equal(0, Caratula_DJAIDA.updateEstado(new Caratula_DJAIParam { Despacho = "NOEXISTE", Id_estado_djai = 2 }));
            Assert.Equal(0, Caratula_DJAIDA.updateObservaciones(new Caratula_DJAIParam { Despacho = "NOEXISTE", Observaciones = "x" }));
        }

        [Fact]
        public void ErrorDelProcedimiento_MuestraElMensajeYDevuelveMenosUno()
        {
            // r is assigned inside the lambda, so it must be initialised here first.
            int r = 0;
            // With estado 99 the update is expected to return -1 and to show exactly one message,
            // whose text names the parameter class and the procedure.
            List<string> mensajes = Ui.CerrarMensajes(() => r = Caratula_DJAIDA.updateEstado(new Caratula_DJAIParam { Despacho = "TST01", Id_estado_djai = 99 }));
            Assert.Equal(-1, r);
            Assert.Equal(new[] { "Caratula_DJAIParam->Caratula_DJAIUpDate" }, mensajes);
        }

        // Los dias restantes se cuentan hasta la prorroga.
        [Fact]
        public void UpdateFechaProrroga_CambiaLosDiasRestantes()
        {
            // The prorroga is set relative to today, so the expected day count does not depend on
            // when the test runs.
            Assert.Equal(1, Caratula_DJAIDA.updateFechaProrroga(new Caratula_DJAIParam { Despacho = "TST04", Fecha_Prorroga = DateTime.Today.AddDays(90) }));
            Caratula_DJAI c = Caratula_DJAIDA.SelectBy(new Caratula_DJAIParam { Despacho = "TST04" }).Single();
            Assert.Equal(90, c.Dias_restantes);
            Assert.Equal(DateTime.Today.AddDays(90).ToString("dd/MM/yyyy"), c.Prorroga);
        }

        // Agrupado por estado, el ultimo movimiento de cada uno; solo algunos estados son asignables.
        [Fact]
        public void Movimientos_AgrupadosPorEstado()
        {
            // With the second argument 1, TST01 yields one entry per estado, 1 and 2; without it,
            // the call returns all three movements checked below.
            List<Movimientos_Estados_Despachos> l = Movimientos_Estados_DespachosDA.selectBy("TST01", 1);
            Assert.Equal(new[] { 1m, 2m }, l.Select(m => m.Id_Estado).OrderBy(i => i));
            Assert.Equal(new DateTime(2019, 4, 15), l.Single(m => m.Id_Estado == 2).Fecha);
            Assert.Equal(3, Movimientos_Estados_DespachosDA.selectBy("TST01").Count);
            // The true argument includes OFICIALIZADA and false leaves it out, while OBSERVADA is
            // in both lists.
            List<ESTADOS_DJAI> todos = Estados_DJAIDA.selectAll(true);
            List<ESTADOS_DJAI> asignables = Estados_DJAIDA.selectAll(false);
            Assert.Contains(todos, e => e.Estado_DJAI == "OFICIALIZADA");
            Assert.DoesNotContain(asignables, e => e.Estado_DJAI == "OFICIALIZADA");
            Assert.Contains(asignables, e => e.Estado_DJAI == "OBSERVADA");
        }

        // Un despacho sin datos de arribo no tiene fila; update la crea y despues la cambia.
        [Fact]
        public void DatosDeArribo_SeCreanYSeActualizan()
        {
            // TST06 starts with no edition row, so the first update must create it and return 1;
            // the second changes the same row and also returns 1.
            Assert.Null(CARATULA_DJAI_EDICIONDA.selectById("TST06"));
            CARATULA_DJAI_EDICION d = new CARATULA_DJAI_EDICION { DESPACHO = "TST06", MedioTransporteAsignado = "BUQUE", FechaArrivoAsignada = new DateTime(2026, 1, 20), NotasAsignadas = "puerto" };
            Assert.Equal(1, CARATULA_DJAI_EDICIONDA.update(d));
            d.MedioTransporteAsignado = "AVION";
            Assert.Equal(1, CARATULA_DJAI_EDICIONDA.update(d));
            CARATULA_DJAI_EDICION l = CARATULA_DJAI_EDICIONDA.selectById("TST06");
            Assert.Equal("AVION", l.MedioTransporteAsignado);
            Assert.Equal(new DateTime(2026, 1, 20), l.FechaArrivoAsignada);
            // The caratula query shows the edition row's transport value.
            Assert.Equal("AVION", Caratula_DJAIDA.SelectBy(new Caratula_DJAIParam { Despacho = "TST06" }).Single().MedioTransporteAsignado);
        }

        [Fact]
        public void Reportes_AltaConsultaModificacionYBaja()
        {
            Reportes_DJAI rep = new Reportes_DJAI { Reporte = "Prueba", Estado = 1, Stored_Procedure = "sp_rep_Movimientos_Estados_Despachos" };
            // insert returns the new id and also stores it in rep.Generadorid.
            int id = Reportes_DJAIDA.insert(rep);
            Assert.True(id > 0);
            Assert.Equal(id, (int)rep.Generadorid);
            Assert.True(Reportes_DJAIDA.existById(id));
            rep.Reporte = "Prueba 2";
            Assert.Equal(1, Reportes_DJAIDA.update(rep));
            Assert.Equal("Prueba 2", Reportes_DJAIDA.selectById(id).Reporte);
            Reportes_DJAI r = Reportes_DJAIDA.selectById(id);
            // Passing every stored field of the row back to selectBy must find exactly that row.
            Assert.Equal(id, (int)Reportes_DJAIDA.selectBy(r.Generadorid, r.Creadopor, r.Creadoel, r.Modificadopor, r.Modificadoel, r.Reporte, r.Estado, r.Desde, r.Hasta, r.CUIT_Importador, r.Nombre_Importador, r.Dias_Restantes, r.Aduana, r.Articulo, r.Posicion_Arancelaria, r.Pais_Procedencia, r.Stored_Procedure).Single().Generadorid);
            Assert.Equal(1, Reportes_DJAIDA.DeleteById(id));
            Assert.False(Reportes_DJAIDA.existById(id));
            // A second delete of the same id affects nothing and returns 0.
            Assert.Equal(0, Reportes_DJAIDA.DeleteById(id));
        }

        [Fact]
        public void MovimientosDeEstados_SinPantalla()
        {
            // Both report sources load without any window; TST02 appears with estado SALIDA in
            // each.
            Assert.Contains(Reportes_DJAIDA.Cargar_Movimientos_de_Estados(), m => m.Despacho == "TST02" && m.Estado == "SALIDA");
            Assert.Contains(MovimientosEstadosDespachos_da.getDatosReporte().Rows.Cast<DataRow>(), r => (string)r["Despacho"] == "TST02");
        }
    }
}
