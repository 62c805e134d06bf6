/*
 * Plain data holder for one dispatch line. It has six read-write properties, each backed by its
 * own private field, with no validation or conversion, so the strings may be null and the two
 * decimals stay zero until set.
 */
using System;

namespace Consulta_DJAI
{
    public class Detalle_DJAI_Basica
    {
        private String _DESPACHO;

        public String DESPACHO
        {
          get { return _DESPACHO; }
          set { _DESPACHO = value; }
        }
        private String _POSICION_ARANCELARIA;

        public String POSICION_ARANCELARIA
        {
          get { return _POSICION_ARANCELARIA; }
          set { _POSICION_ARANCELARIA = value; }
        }
        /// <summary>
        /// Amount and quantity are decimal rather than floating-point, so assigned values keep
        /// their exact decimal digits.
        /// </summary>
        private decimal _MONTO_FOB;

        public decimal MONTO_FOB
        {
          get { return _MONTO_FOB; }
          set { _MONTO_FOB = value; }
        }
        private decimal _CANTIDAD;

        public decimal CANTIDAD
        {
          get { return _CANTIDAD; }
          set { _CANTIDAD = value; }
        }
        private String _DESCRIPCION;

        public String DESCRIPCION
        {
          get { return _DESCRIPCION; }
          set { _DESCRIPCION = value; }
        }
        private String _CUIT_IMPO_EXPO;

        public String CUIT_IMPO_EXPO
        {
          get { return _CUIT_IMPO_EXPO; }
          set { _CUIT_IMPO_EXPO = value; }
        }
    }
}
