/*
 * Holds one DJAI state record as get/set properties over private backing fields, with no
 * validation or behaviour of its own. The constructor sets nothing, so string properties start as
 * null and numeric ones as zero; the date field is the only one with an initializer.
 */
using System;

namespace Consulta_DJAI
{
    public class MovimientoEstadosDJAI
    {
        #region Propiedades de la Clase
        /// <summary>
        /// As a plain Int32 this reads 0 when never assigned, so callers cannot tell a real zero
        /// from an unset value.
        /// </summary>
        private Int32 _Generadorid;
        public Int32 Generadorid
        {
            get { return _Generadorid; }
            set { _Generadorid = value; }
        }
        private String _NroOficializacion;
        public String NroOficializacion
        {
            get { return _NroOficializacion; }
            set { _NroOficializacion = value; }
        }
        private String _EstadoDjai_Raw;
        public String EstadoDjai_Raw
        {
            get { return _EstadoDjai_Raw; }
            set { _EstadoDjai_Raw = value; }
        }

        private String _IdArchivoOrigen;
        public String IdArchivoOrigen
        {
            get { return _IdArchivoOrigen; }
            set { _IdArchivoOrigen = value; }
        }

        /// <summary>
        /// Int16 holds only -32768 to 32767, so an Int32 source needs an explicit cast before it
        /// can be assigned here.
        /// </summary>
        private Int16 _DatoActualizado;
        public Int16 DatoActualizado
        {
            get { return _DatoActualizado; }
            set { _DatoActualizado = value; }
        }

        private String _CANAL;
        public String CANAL
        {
            get { return _CANAL; }
            set { _CANAL = value; }
        }

        /// <summary>
        /// Kept as raw text rather than a DateTime, so no format is checked and any string passes
        /// through.
        /// </summary>
        private String _FECHA;
        public String FECHA
        {
            get { return _FECHA; }
            set { _FECHA = value; }
        }

        private String _MANIFIESTO;
        public String MANIFIESTO
        {
            get { return _MANIFIESTO; }
            set { _MANIFIESTO = value; }
        }

        private String _cuitimpoexpo;
        public String cuitimpoexpo
        {
            get { return _cuitimpoexpo; }
            set { _cuitimpoexpo = value; }
        }

        private String _cuitdespadu;
        public String cuitdespadu
        {
            get { return _cuitdespadu; }
            set { _cuitdespadu = value; }
        }


        /// <summary>
        /// Initialized at construction, so an object whose date is never assigned carries its
        /// creation time (built at 10:15, it reports 10:15) rather than DateTime.MinValue.
        /// </summary>
        private DateTime _fechaoficializado = DateTime.Now;
        public DateTime fechaoficializado
        {
            get { return _fechaoficializado; }
            set { _fechaoficializado = value; }
        }

        #endregion

        #region Constructor y Destructor
        public MovimientoEstadosDJAI()
        {
        }
        #endregion

    }
}
