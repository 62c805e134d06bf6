/*
 * Holds a report's optional filters (a state id, a date range with nullable ends and a dispatch
 * identifier), each kept in a field behind a plain get/set property with no checks.
 */
using System;

namespace Consulta_DJAI
{
    /// <summary>
    /// Filtros que Reportes_da.getDatosReporte envia al procedimiento de un reporte. Id_Estado 0
    /// y los null no se envian.
    /// </summary>
    public class FiltrosReportes
    {
        #region [Atributos]

        /// <summary>
        /// A decimal starts at 0, so a new instance carries no state filter until one is set.
        /// </summary>
        private decimal _Id_Estado;
        /// <summary>
        /// Desde and Hasta are set separately, and nothing here compares them.
        /// </summary>
        private DateTime? _Desde;
        private DateTime? _Hasta;
        /// <summary>
        /// Starts as null, so the dispatch filter is absent by default.
        /// </summary>
        private string _IDN_DESPACHO;

        #endregion

        #region [Propiedades]

        public decimal Id_Estado
        {
            get { return _Id_Estado; }
            set { _Id_Estado = value; }
        }
        public DateTime? Desde
        {
            get { return _Desde; }
            set { _Desde = value; }
        }
        public DateTime? Hasta
        {
            get { return _Hasta; }
            set { _Hasta = value; }
        }
        public string IDN_DESPACHO
        {
            get { return _IDN_DESPACHO; }
            set { _IDN_DESPACHO = value; }
        }

        #endregion
    }
}
